/*
 * Builds the metadata fixture the test classes share. It holds one unit with health and speed base
 * stats, a loot table pointing at a boots item, an aura backed by its own loot item, and a starter
 * crate with one currency group and one looted-item group. Ids are constants so tests can index
 * the dictionaries directly and pack them into skin ids. Helpers build stat entries and currency
 * references and send a value through the serializer and back.
 */
using System.Collections.Generic;
using TorlaNex.RocketBoy.Contracts;

/// <summary>
/// A small game's data, built in code as the example builds it. Every call gives a fresh copy.
/// </summary>
static class TestData
{
    /// <summary>
    /// Tests also pack skin ids from this as UnitId &lt;&lt; 8 | n.
    /// </summary>
    public const int UnitId = 17;
    public const int LootTableId = 1;
    public const int LootItemId = 10;
    public const int AuraLootItemId = 20;
    public const int AuraId = 30;
    public const int CrateId = 100;
    /// <summary>
    /// Cast from a raw number; the affiliation health and damage settings below are keyed on it.
    /// </summary>
    public static readonly UnitAffiliation Affiliation = (UnitAffiliation)1;

    public static GameMetaData Meta()
    {
        var meta = new GameMetaData { version = "test", globals = new GameDataGlobals() };
        var globals = meta.globals;
        globals.xpScalar = 1.5f;
        // Tier0 as the only default rarity makes loot rolled without a rarity table come out
        // Tier0.
        globals.defaultItemRarityChances[ItemRarity.Tier0] = 1;
        // Bosses drop Tier2 loot with chance 1.
        globals.unitDropChances[UnitClassType.Boss] = new List<LootDropChance> { new LootDropChance { classType = UnitClassType.Boss, rarity = ItemRarity.Tier2, dropChance = 1f } };
        globals.unitKillXPAmounts[UnitClassType.Normal] = 10;
        globals.unitKillXPAmounts[UnitClassType.SubBoss] = 50;
        globals.unitKillXPAmounts[UnitClassType.Boss] = 200;
        globals.itemSellPropertyScaler = 10f;
        globals.itemSellLevelScaler = 2f;
        globals.itemBuyPropertyScaler = 40f;
        globals.itemBuyLevelScaler = 2f;
        // Each rarity's sell and buy mod is one more than the rarity's numeric value.
        for (var rarity = ItemRarity.Tier0; rarity <= ItemRarity.Tier6; rarity++)
        {
            globals.itemSellRarityMod[rarity] = 1f + (int)rarity;
            globals.itemBuyRarityMod[rarity] = 1f + (int)rarity;
        }
        // Health scalar 0.5 with multiplier 1 produces the 400 traced in the stat tests; damage
        // scalar 2 doubles scaled damage.
        globals.unitAffiliationHealthScalar[Affiliation] = 0.5f;
        globals.unitAffiliationHealthMultiplier[Affiliation] = 1f;
        globals.unitAffiliationDamageScalar[Affiliation] = 2f;
        globals.maxItemRarity = ItemRarity.Tier6;

        var unit = new UnitData { id = UnitId, name = "Rookie", affiliation = Affiliation, classType = UnitClassType.Normal };
        // Base stats are a list of pairs, so their order is kept; the wire test reads health at
        // index 0.
        unit.baseStats.Add(new KeyValuePair<UnitStatType, float>(UnitStatType.STAT_BASE_HEALTH, 100f));
        unit.baseStats.Add(new KeyValuePair<UnitStatType, float>(UnitStatType.STAT_SPEED, 3f));
        meta.units[unit.id] = unit;

        meta.lootTableItems[LootItemId] = new LootTableItem { id = LootItemId, name = "Boots", slotType = EquipmentSlotType.Boots, minRarity = ItemRarity.Tier0, maxRarity = ItemRarity.Tier2 };
        // The aura's loot item is kept out of the loot table, so the table holds only the boots.
        meta.lootTableItems[AuraLootItemId] = new LootTableItem { id = AuraLootItemId, name = "Aura", slotType = EquipmentSlotType.PartyAura };
        meta.partyAuras[AuraId] = new PartyAuraData { id = AuraId, name = "Haste", lootItemId = AuraLootItemId, durationInHours = 2f };
        meta.lootTables[LootTableId] = new LootTable { id = LootTableId, name = "Boss loot", itemIds = { LootItemId } };

        var crate = new PurchasableItemCrate { id = CrateId, name = "Starter crate" };
        // The first group is fixed to 50 soft currency and the second to the boots, so opening the
        // crate yields exactly these two, in order.
        crate.itemGroups.Add(new PurchasableItemCrateItemGroup { possibleItems = { Currency(CurrencyType.Soft, 50) } });
        crate.itemGroups.Add(new PurchasableItemCrateItemGroup { possibleItems = { new ItemInfo { itemType = ItemType.LootedItem, itemId = LootItemId } } });
        meta.purchasableItemCrates[crate.id] = crate;
        return meta;
    }

    public static LootedItemStat Stat(UnitStatType stat, params (StatApplyType type, float value)[] values)
    {
        // Each tuple becomes one value entry on the same stat.
        var result = new LootedItemStat { stat = stat };
        foreach (var v in values)
            result.values.Add(new LootedItemStatValue { applyType = v.type, value = v.value });
        return result;
    }

    public static ItemInfo Currency(CurrencyType type, int amount)
    {
        return new ItemInfo { itemType = ItemType.Currency, currencyType = type, currencyAmount = amount };
    }

    public static T RoundTrip<T>(T value)
    {
        // Checks that a value survives the wire format; also used to tell which serializer model
        // is active.
        return TypeModelSerializer.Deserialize<T>(TypeModelSerializer.Serialize(value));
    }
}
