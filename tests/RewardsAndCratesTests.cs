/*
 * Tests how an item reference resolves against game metadata and how crates and weighted item
 * groups choose their contents. GetItem switches on the item type. A currency becomes a purchase
 * cost, most ids are looked up in the matching metadata dictionary, and a skin id packs a unit and
 * a skin. Loot entries roll a looted item, and an id that cannot be found gives null. A crate
 * caches the items it rolls until Clear is called.
 */
using System.Collections.Generic;
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class RewardsAndCratesTests
{
    /// <summary>
    /// Level list passed to item resolution and to crate opening.
    /// </summary>
    static readonly List<int> Levels = new List<int> { 4 };

    [Fact]
    public void ItemInfoResolvesEachItemType()
    {
        var meta = TestData.Meta();
        var unit = meta.units[TestData.UnitId];
        unit.skins.Add(new SkinData { id = 1 });
        unit.skins.Add(new SkinData { id = 2 });
        meta.missions[3] = new MissionData { id = 3 };
        meta.rewardBoosts[4] = new RewardBoost { id = 4 };
        meta.globals.premiumRevive = new PremiumRevive();
        // Resolves with a rarity table holding only Tier3, so every rolled looted item comes out
        // Tier3.
        object Get(ItemType type, int id) => new ItemInfo { itemType = type, itemId = id }.GetItem(Levels, new Dictionary<ItemRarity, int> { { ItemRarity.Tier3, 1 } }, meta);

        Assert.Same(meta.partyAuras[TestData.AuraId], Get(ItemType.PartyAura, TestData.AuraId));
        var coins = Assert.IsType<PurchaseCost>(TestData.Currency(CurrencyType.Soft, 50).GetItem(meta));
        Assert.Equal(50, coins.GetAmount());
        Assert.Same(meta.purchasableItemCrates[TestData.CrateId], Get(ItemType.ItemCrate, TestData.CrateId));
        Assert.Equal(ItemRarity.Tier3, Assert.IsType<LootedItem>(Get(ItemType.LootedItem, TestData.LootItemId)).rarity);
        // Without level and rarity arguments the rarity comes from the globals' default table,
        // which TestData fills with Tier0 only.
        Assert.Equal(ItemRarity.Tier0, Assert.IsType<LootedItem>(new ItemInfo { itemType = ItemType.LootedItem, itemId = TestData.LootItemId }.GetItem(meta)).rarity);
        // A medallion has no metadata entry; its id itself is returned.
        Assert.Equal(7, Get(ItemType.Medallion, 7));
        Assert.Same(meta.missions[3], Get(ItemType.Mission, 3));
        Assert.Same(meta.globals.premiumRevive, Get(ItemType.PremiumRevive, 0));
        // The unit id sits above the low 8 bits; low byte 1 resolves to unit.skins[1], the second
        // skin added, whose id is 2.
        Assert.Same(unit.skins[1], Get(ItemType.Skin, TestData.UnitId << 8 | 1));
        Assert.Same(unit, Get(ItemType.Unit, TestData.UnitId));
        Assert.Same(meta.rewardBoosts[4], Get(ItemType.RewardBoost, 4));
        // A loot table id rolls from the table's items, here its only item, at the rarity from the
        // given table.
        Assert.Equal(ItemRarity.Tier3, Assert.IsType<LootedItem>(Get(ItemType.LootTable, TestData.LootTableId)).rarity);
    }

    [Fact]
    public void IdsThatCannotBeFoundGiveNull()
    {
        var meta = TestData.Meta();
        object Get(ItemType type, int id) => new ItemInfo { itemType = type, itemId = id }.GetItem(meta);

        // Fresh metadata gives the unit no skins, so any skin lookup misses; unknown units, loot
        // items, loot tables and auras also give null rather than throwing.
        Assert.Null(Get(ItemType.Skin, TestData.UnitId << 8 | 2));
        Assert.Null(Get(ItemType.Skin, 99 << 8));
        Assert.Null(Get(ItemType.Unit, 99));
        Assert.Null(Get(ItemType.LootedItem, 99));
        Assert.Null(Get(ItemType.LootTable, 99));
        Assert.Null(Get(ItemType.PartyAura, 99));
    }

    [Fact]
    public void CrateGivesTheSameItemsUntilItIsCleared()
    {
        var meta = TestData.Meta();
        var crate = meta.purchasableItemCrates[TestData.CrateId];
        // The added group is empty and contributes nothing, so the crate still yields exactly two
        // items.
        crate.itemGroups.Add(new PurchasableItemCrateItemGroup());

        var items = crate.OpenCrate(Levels, meta);
        Assert.Equal(2, items.Count);
        Assert.Equal(50, Assert.IsType<PurchaseCost>(items[0]).amount);
        Assert.Equal(TestData.LootItemId, Assert.IsType<LootedItem>(items[1]).sourceLootItemId);
        // A second open returns the same list instance because the roll is cached on the crate.
        Assert.Same(items, crate.OpenCrate(Levels, meta));

        crate.Clear();
        Assert.NotSame(items, crate.OpenCrate(Levels, meta));
    }

    [Fact]
    public void GroupNeverPicksAnItemOfWeightZero()
    {
        var wanted = TestData.Currency(CurrencyType.Hard, 1);
        // The first item has weight 0 and the second has no chance entry of its own; the draw
        // always lands on the second.
        var group = new PurchasableItemCrateItemGroup { possibleItems = { TestData.Currency(CurrencyType.Soft, 1), wanted }, possibleItemChances = { 0 } };

        for (int i = 0; i < 20; i++)
            Assert.Same(wanted, group.GetRandomItemFromCrate());
        // A group with no items returns null.
        Assert.Null(new PurchasableItemCrateItemGroup().GetRandomItemFromCrate());
    }
}
