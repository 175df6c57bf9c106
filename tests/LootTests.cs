/*
 * Checks how loot tables pick loot table items and how those items become looted items. Choosing
 * by unit class keeps only items whose rarity range meets that class's drop rarities. Creating by
 * class takes its rarity from those drops, falling back to the global defaults. Party aura items
 * always come out at Tier0 and need their aura data, and IncreaseRarity raises one tier up to
 * maxItemRarity and resets strength.
 */
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class LootTests
{
    [Fact]
    public void LootTablesAndLootItemsMakeLootedItems()
    {
        var meta = TestData.Meta();
        var table = meta.lootTables[TestData.LootTableId];
        var source = meta.lootTableItems[TestData.LootItemId];
        // The icon and ability are copied from the source into the looted item.
        source.iconId = 8;
        source.possibleAbilities.Add(5);

        var chosen = table.ChooseRandomItem(meta);
        var item = chosen.CreateLootedItem(4, meta, ItemRarity.Tier1);
        var byClass = table.ChooseRandomItem(UnitClassType.Boss, meta).CreateLootedItem(UnitClassType.Boss, 4, meta);
        var byDefaults = source.CreateLootedItem(4, meta);
        var anyLevel = source.CreateLootedItem(meta);
        var aura = (LootedPartyAura)meta.partyAuras[TestData.AuraId].GetLootedItem(meta);

        // The table returns the stored item itself, not a copy.
        Assert.Same(source, chosen);
        Assert.Equal(TestData.LootItemId, item.sourceLootItemId);
        Assert.Equal(ItemRarity.Tier1, item.rarity);
        Assert.Equal(EquipmentSlotType.Boots, item.slotType);
        Assert.Equal(EquipmentSlotType.Invalid, item.equippedSlot);
        Assert.Equal(-1, item.equippedUnit);
        Assert.Equal(5, item.abilityId);
        Assert.Equal(8, item.iconId);
        // The level reads 1 although 4 was passed.
        Assert.Equal(1, item.level);
        // Each created item gets its own id.
        Assert.NotEqual(item.id, anyLevel.id);
        // Boss drops are Tier2 only; the global default is Tier0.
        Assert.Equal(ItemRarity.Tier2, byClass.rarity);
        Assert.Equal(ItemRarity.Tier0, byDefaults.rarity);
        Assert.Equal(ItemRarity.Tier0, anyLevel.rarity);
        Assert.Equal(TestData.AuraId, aura.partyAuraDataId);
        // A Tier1 item needs RarityPieceTier1.
        Assert.Equal(CurrencyType.RarityPieceTier1, item.RequiredUpgradeCurrency());
    }

    [Fact]
    public void ChoosingByClassDropsItemsWhoseRarityRangeMissesTheClassDrops()
    {
        var meta = TestData.Meta();
        meta.lootTableItems[11] = new LootTableItem { id = 11, minRarity = ItemRarity.Tier0, maxRarity = ItemRarity.Tier1 };
        var table = new LootTable { itemIds = { 11, TestData.LootItemId } };

        // Item 11 spans Tier0 to Tier1 and misses the boss's Tier2, so only the test item can be
        // chosen.
        Assert.Same(meta.lootTableItems[TestData.LootItemId], table.ChooseRandomItem(UnitClassType.Boss, meta));
        Assert.Null(new LootTable { itemIds = { 11 } }.ChooseRandomItem(UnitClassType.Boss, meta));
        Assert.Null(table.ChooseRandomItem(UnitClassType.Normal, meta));
        // An id missing from lootTableItems gives null.
        Assert.Null(new LootTable { itemIds = { 99 } }.ChooseRandomItem(meta));
    }

    [Fact]
    public void ClassWithoutDropsInTheItemsRangeFallsBackToTheDefaults()
    {
        var meta = TestData.Meta();
        meta.globals.unitDropChances[UnitClassType.Normal] = new System.Collections.Generic.List<LootDropChance> { new LootDropChance { rarity = ItemRarity.Tier5, dropChance = 1f } };

        // The Tier5 drop lies outside the item's range, so the global default Tier0 is used.
        Assert.Equal(ItemRarity.Tier0, meta.lootTableItems[TestData.LootItemId].CreateLootedItem(UnitClassType.Normal, 1, meta).rarity);
    }

    [Fact]
    public void PartyAuraIsAlwaysTier0AndNeedsItsAuraData()
    {
        var meta = TestData.Meta();
        var auraItem = meta.lootTableItems[TestData.AuraLootItemId];

        // The Tier3 that was asked for is ignored.
        Assert.Equal(ItemRarity.Tier0, auraItem.CreateLootedItem(1, meta, ItemRarity.Tier3).rarity);
        meta.partyAuras.Clear();
        // Without the aura data the item cannot be made, and null is returned.
        Assert.Null(auraItem.CreateLootedItem(1, meta, ItemRarity.Tier0));
        Assert.Null(new PartyAuraData { lootItemId = 99 }.GetLootedItem(meta));
    }

    [Fact]
    public void RarityRisesOneStepUpToTheMaximumAndNotForAuras()
    {
        var meta = TestData.Meta();
        meta.globals.maxItemRarity = ItemRarity.Tier1;
        var item = meta.lootTableItems[TestData.LootItemId].CreateLootedItem(1, meta, ItemRarity.Tier0);
        item.strengthLevel = 3;
        var aura = meta.partyAuras[TestData.AuraId].GetLootedItem(meta);

        item.IncreaseRarity(meta);
        Assert.Equal(ItemRarity.Tier1, item.rarity);
        // Raising the rarity resets strength from 3 to 0.
        Assert.Equal(0, item.strengthLevel);
        item.IncreaseRarity(meta);
        Assert.Equal(ItemRarity.Tier1, item.rarity);
        aura.IncreaseRarity(meta);
        Assert.Equal(ItemRarity.Tier0, aura.rarity);
    }
}
