/*
 * Describes one reward or store entry by item type and resolves it to a concrete object from game
 * metadata. GetItem switches on itemType: most types look itemId up in a metadata table, Currency
 * builds a PurchaseCost from the stored fields, and LootedItem and LootTable roll a new looted
 * item at a randomly chosen player level. The one-argument overload supplies level 1 and the
 * global default rarity chances.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using TorlaNex.RocketBoy.Utilities;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class ItemInfo
    {
        [ProtoMember(1)]
        public ItemType itemType { get; set; }
        [ProtoMember(2)]
        [ShowPropertyBool("itemType", ShowPropertyOp.NotEqual, "Currency")]
        public int itemId { get; set; }
        [ProtoMember(3)]
        [ShowPropertyBool("itemType", ShowPropertyOp.Equals, "Currency")]
        public CurrencyType currencyType { get; set; }
        [ProtoMember(4)]
        [ShowPropertyBool("itemType", ShowPropertyOp.Equals, "Currency")]
        public int currencyAmount { get; set; }

        public object GetItem(List<int> playerUnitLevels, Dictionary<ItemRarity, int> itemRarityChances, GameMetaData meta)
        {
            switch (itemType)
            {
                case ItemType.PartyAura:
                    PartyAuraData partyAura = null;
                    meta.partyAuras.TryGetValue(itemId, out partyAura);
                    return partyAura;
                case ItemType.Currency:
                    return new PurchaseCost()
                    {
                        currencyType = currencyType,
                        amount = currencyAmount,
                    };
                case ItemType.ItemCrate:
                    PurchasableItemCrate crate = null;
                    meta.purchasableItemCrates.TryGetValue(itemId, out crate);
                    return crate;
                case ItemType.LootedItem:
                    LootTableItem item = null;
                    if(meta.lootTableItems.TryGetValue(itemId, out item))
                    {
                        // Requires a non-empty level list. With null or empty rarity chances, the
                        // overload without a rarity is used instead of rolling one.
                        int unitLevel = playerUnitLevels[WeightedRandomization.random.Next(0, playerUnitLevels.Count)];
                        if(itemRarityChances != null && itemRarityChances.Count > 0)
                            return item.CreateLootedItem(unitLevel, meta, WeightedRandomization.Choose(itemRarityChances));
                        else
                            return item.CreateLootedItem(unitLevel, meta);
                    }
                    else
                    {
                        return null;
                    }
                case ItemType.Medallion:
                    // Medallion returns the id itself, boxed as an int, rather than a metadata
                    // object.
                    return itemId;
                case ItemType.Mission:
                    MissionData mission = null;
                    meta.missions.TryGetValue(itemId, out mission);
                    return mission;
                case ItemType.PremiumRevive:
                    return meta.globals.premiumRevive;
                case ItemType.Skin:
                    UnitData unit = null;
                    SkinData skinData = null;
                    {
                        // The id packs the unit id above the low 8 bits and the skin index in
                        // them, so 773 (0x305) gives unit 3, skin 5. An unknown unit or an
                        // out-of-range index returns null.
                        int unitId = itemId >> 8;
                        int skinId = itemId & 255;
                        if (meta.units.TryGetValue(unitId, out unit))
                        {
                            skinData = unit.skins.Count > skinId ? unit.skins[skinId] : null;
                        }
                    }
                    return skinData;
                case ItemType.Unit:
                    UnitData storeUnit = null;
                    meta.units.TryGetValue(itemId, out storeUnit);
                    return storeUnit;
                case ItemType.RewardBoost:
                    RewardBoost boost = null;
                    meta.rewardBoosts.TryGetValue(itemId, out boost);
                    return boost;
                case ItemType.LootTable:
                    // Both the level and the rarity are drawn before the table lookup, and the
                    // rarity comes from itemRarityChances without the empty check that the
                    // LootedItem case makes.
                    int playerLevel = playerUnitLevels[WeightedRandomization.random.Next(0, playerUnitLevels.Count)];
                    ItemRarity rarityType = WeightedRandomization.Choose(itemRarityChances);
                    LootTable lootTable = null;
                    if (meta.lootTables.TryGetValue(itemId, out lootTable))
                    {
                        return lootTable.ChooseRandomItem(meta).CreateLootedItem(playerLevel, meta, rarityType, true);
                    }
                    else
                    {
                        return null;
                    }
            }
            // Item types without a case resolve to null.
            return null;
        }

        public object GetItem(GameMetaData meta)
        {
            return GetItem(new List<int>() { 1 }, meta.globals.defaultItemRarityChances, meta);
        }
    }
}
