/*
 * Builds and rebuilds the stat rows of an item that grows with strengthLevel. EnsureTierStatsExist
 * adds a row for each stat named by an unlocked tier entry, a reached leveling entry or a bonus of
 * an activated perk, and never adds a second row for a stat already present. RefreshStats then
 * clears every row and refills it in a fixed order: the first matching tier's base values,
 * ScaleStat's per-level increments, then perk bonuses. CreateBaseStats only creates rows, while
 * IncreaseStrengthLevel rebuilds the values after each level change.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class CharacterLootedItem : LootedItem
    {
        /// <summary>
        /// RefreshStats and CreateLootItemStat read only the first entry for each stat.
        /// </summary>
        [ProtoMember(1)]
        public List<ItemTierLevelingData> itemBaseStats { get; set; }

        /// <summary>
        /// Several entries may target one stat, and ScaleStat applies all of them.
        /// </summary>
        [ProtoMember(2)]
        public List<ItemStatLevelingData> itemLevelingInfo { get; set; }

        [ProtoMember(3)]
        [HideInEditor]
        public int assignedUnit { get; set; }

        [ProtoMember(4)]
        public List<ItemPerk> availablePerks { get; set; }

        public CharacterLootedItem()
        {
            itemBaseStats = new List<ItemTierLevelingData>();
            itemLevelingInfo = new List<ItemStatLevelingData>();
            availablePerks = new List<ItemPerk>();
        }

        public override void CreateBaseStats(GameMetaData metadata, LootTableItem sourceItem)
        {
            // A fresh list drops any earlier rows, so only currently unlocked stats get rows, and
            // their values are not rebuilt until RefreshStats runs.
            stats = new List<LootedItemStat>();
            EnsureTierStatsExist();
        }

        public override void RefreshStats(GameDataGlobals globals)
        {
            EnsureTierStatsExist();

            for (int i = 0; i < stats.Count; i++)
            {
                LootedItemStat targetStat = stats[i];
                // Clearing first keeps repeated calls from stacking values.
                targetStat.values.Clear();

                ItemTierLevelingData tierData = null;
                // Picks the first tier entry for this stat whatever its requiredStrength; the
                // strength check comes below, so a still-locked tier still lets ScaleStat run.
                for (int j = 0; j < itemBaseStats.Count; j++)
                {
                    var tData = itemBaseStats[j];
                    if (tData.baseStat.stat == targetStat.stat)
                    {
                        tierData = tData;
                        break;
                    }
                }

                // A row with no tier entry, such as one created only from itemLevelingInfo, gets
                // no per-level increments and only perk bonuses.
                if (tierData != null)
                {
                    // Add Base Stats, once the tier entry is unlocked
                    var tierStat = tierData.baseStat;
                    if (tierStat != null && strengthLevel >= tierData.requiredStrength)
                    {
                        targetStat.values.AddRange(tierStat.values);
                    }

                    // Multiply by Strength Stat
                    ScaleStat(targetStat, globals);
                }

                // Add Perk Bonus Stats
                for (int j = 0; j < availablePerks.Count; j++)
                {
                    var perk = availablePerks[j];
                    if (perk.activated)
                    {
                        for (int k = 0; k < perk.bonusStats.Count; k++)
                        {
                            var bStat = perk.bonusStats[k];
                            // Unlike the tier lookup, this adds every matching bonus of every
                            // activated perk.
                            if (bStat.baseStat.stat == targetStat.stat && strengthLevel >= bStat.requiredStrength)
                            {
                                targetStat.values.AddRange(bStat.baseStat.values);
                            }
                        }
                    }
                }
            }
        }

        public override void IncreaseStrengthLevel(GameDataGlobals globals)
        {
            int maxLevel = -1;
            // The cap comes from itemStrengthenLevels for the item's rarity; RefreshStats runs
            // even at the cap, where the level stays the same.
            globals.itemStrengthenLevels.TryGetValue(rarity, out maxLevel);
            if (strengthLevel < maxLevel)
                strengthLevel += 1;

            RefreshStats(globals);
        }

        public override void IncreaseRarity(GameMetaData metadata)
        {
            // Does nothing at maxItemRarity; otherwise raises rarity by one and calls the base
            // RefreshData, not RefreshStats.
            if (rarity >= metadata.globals.maxItemRarity)
                return;

            rarity = rarity + 1;
            RefreshData(metadata.globals);
        }

        protected override LootedItemStat CreateLootItemStat(GameMetaData metadata, LootTableItemStat sourceStat)
        {
            // Ignores requiredStrength, so a locked tier still yields a stat, while a source stat
            // with no tier entry yields null.
            var tierStat = itemBaseStats.Find(q => q.baseStat.stat == sourceStat.stat);
            if (tierStat == null)
                return null;

            // The new list holds the same LootedItemStatValue objects as the tier entry.
            return new LootedItemStat()
            {
                values = new List<LootedItemStatValue>(tierStat.baseStat.values),
                stat = tierStat.baseStat.stat,
            };
        }

        public void ScaleStat(LootedItemStat stat, GameDataGlobals globals)
        {
            using (PooledList<ItemStatLevelingData> foundLevelingData = PooledList<ItemStatLevelingData>.Get())
            {
                for (int i = 0; i < itemLevelingInfo.Count; i++)
                {
                    if (itemLevelingInfo[i].stat == stat.stat)
                        foundLevelingData.Add(itemLevelingInfo[i]);
                }

                for (int i = 0; i < foundLevelingData.Count; i++)
                {
                    var sLevelData = foundLevelingData[i];
                    // Adds one value per level from startingStrength to strengthLevel - 1:
                    // startingStrength 2 at strengthLevel 5 adds three values of increasePerLevel,
                    // and at or below startingStrength it adds none.
                    for (int j = sLevelData.startingStrength; j < strengthLevel; j++)
                    {
                        stat.values.Add(new LootedItemStatValue()
                        {
                            applyType = sLevelData.applyType,
                            value = sLevelData.increasePerLevel,
                        });
                    }
                }
            }
        }

        /// <summary>
        /// The passes run in the order tier, leveling, perk, and each one scans stats by stat type
        /// first, so no stat gets a second row.
        /// </summary>
        private void EnsureTierStatsExist()
        {
            for (int j = 0; j < itemBaseStats.Count; j++)
            {
                var tData = itemBaseStats[j];
                if (strengthLevel >= tData.requiredStrength)
                {
                    bool foundStat = false;
                    for (int k = 0; k < stats.Count; k++)
                    {
                        if (stats[k].stat == tData.baseStat.stat)
                        {
                            foundStat = true;
                            break;
                        }
                    }

                    if (!foundStat)
                    {
                        stats.Add(TypeModelSerializer.Copy(tData.baseStat));
                    }
                }
            }

            for (int j = 0; j < itemLevelingInfo.Count; j++)
            {
                var levelData = itemLevelingInfo[j];
                // This gate uses >=, while ScaleStat adds nothing until strengthLevel exceeds
                // startingStrength, so a row can exist before it has any increments.
                if (strengthLevel >= levelData.startingStrength)
                {
                    bool foundStat = false;
                    for (int k = 0; k < stats.Count; k++)
                    {
                        if (stats[k].stat == levelData.stat)
                        {
                            foundStat = true;
                            break;
                        }
                    }

                    if (!foundStat)
                    {
                        stats.Add(new LootedItemStat()
                        {
                            stat = levelData.stat
                        });
                    }
                }
            }

            // Perk Stats
            for (int j = 0; j < availablePerks.Count; j++)
            {
                var perk = availablePerks[j];
                // Only activated perks count here, so activating a perk needs another pass, such
                // as a RefreshStats call, before its rows appear.
                if (perk.activated)
                {
                    for (int k = 0; k < perk.bonusStats.Count; k++)
                    {
                        var bStat = perk.bonusStats[k];
                        if (strengthLevel >= bStat.requiredStrength)
                        {
                            bool foundStat = false;
                            for (int l = 0; l < stats.Count; l++)
                            {
                                if (stats[l].stat == bStat.baseStat.stat)
                                {
                                    foundStat = true;
                                    break;
                                }
                            }

                            if (!foundStat)
                            {
                                stats.Add(TypeModelSerializer.Copy(bStat.baseStat));
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// One piece of a stat row's values, as RefreshStats and ScaleStat append them.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class LootedItemStatValue
    {
        [ProtoMember(1)]
        public StatApplyType applyType { get; set; }
        [ProtoMember(2)]
        public float value { get; set; }
        [ProtoMember(3)]
        public bool isPerkStat { get; set; }
    }
}
