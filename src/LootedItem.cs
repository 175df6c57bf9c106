/*
 * Represents one rolled item instance and the rules for growing it. CreateBaseStats fills stats
 * when the item is created. IncreaseRarity adds one new stat and then calls RefreshData, which
 * clamps level and experience before calling RefreshStats. CreateLootItemStat, RefreshStats and
 * IncreaseStrengthLevel are virtual. The base CreateLootItemStat returns a stat with no values, so
 * its value is 0 and the base class never keeps a rolled stat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using TorlaNex.RocketBoy.Utilities;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// The subclasses are serialized through these ProtoInclude tags, so 100 and 200 must not clash
    /// with this type's member numbers.
    /// </summary>
    [Serializable]
    [ProtoContract()]
    [ProtoInclude(100, typeof(LootedPartyAura))]
    [ProtoInclude(200, typeof(CharacterLootedItem))]
	public class LootedItem
	{
		[ProtoMember (1)]
		public Guid id{ get; set; }

		[ProtoMember (2)]
        [HideInEditor]
		public int sourceLootTable{ get; set; }

		[ProtoMember (3)]
        [HideInEditor]
		public int sourceLootItemId{ get; set; }

		[ProtoMember (4)]
		public string name{ get; set; }

		[ProtoMember (5)]
		[ReflectionSearchableMeta("abilityData")]
		public int abilityId{ get; set; }

		[ProtoMember (6)]
		public EquipmentSlotType slotType{ get; set; }

		[ProtoMember (7)]
		public ObjectClassification classification{ get; set; }

		[ProtoMember (8)]
		public UnitClassType allowedClasses{ get; set; }

		[ProtoMember (9)]
        [HideInEditor]
		public ItemRarity rarity{ get; set; }

		[ProtoMember (10)]
        [HideInEditor]
		public int level{ get; set; }

		[ProtoMember (11)]
		public int equipmentSet{ get; set; }

		[ProtoMember (12)]
        [HideInEditor]
		public List<LootedItemStat> stats{ get; set; }

		[ProtoMember (13)]
		public int equippedUnit{ get; set; }

		[ProtoMember (14)]
        [HideInEditor]
        public int iconId { get; set; }

		[ProtoMember (15)]
        [HideInEditor]
		public EquipmentSlotType equippedSlot{ get; set; }

		[ProtoMember (16)]
        [HideInEditor]
		public int experience{ get; set; }

		[ProtoMember (17)]
        [HideInEditor]
		public int strengthLevel { get; set; }

		public LootedItem ()
		{
			stats = new List<LootedItemStat> ();
		}

		/// <summary>
		/// Level is recomputed from experience and then clamped to 1..maxItemLevel. Experience is
		/// rewritten to match a clamped level, so an item over the cap ends with exactly the XP for
		/// maxItemLevel.
		/// </summary>
		public void RefreshData (GameDataGlobals globals)
		{
			//Re-determine item level to sync with data
			level = StatFunctions.GetLevelFromXP (experience, globals);
			if (level < 1) {
				level = 1;
				experience = 0;
			}
			if (level > globals.maxItemLevel) {
				experience = StatFunctions.GetXPForLevel (globals.maxItemLevel, globals);
				level = globals.maxItemLevel;
			}

			RefreshStats (globals);
		}

        public virtual void CreateBaseStats(GameMetaData metadata, LootTableItem sourceItem)
        {
            System.Random random = WeightedRandomization.random;

            int statsCount = 0;
            // A rarity missing from itemRarityProperties leaves statsCount at 0, so no stats are
            // rolled.
            metadata.globals.itemRarityProperties.TryGetValue(rarity, out statsCount); //Number of stats

            // Copies the source stats so that picked entries can be removed without changing
            // sourceItem.
            List<LootTableItemStat> selectedStats = new List<LootTableItemStat>(sourceItem.stats);

            for (int i = 0; i < statsCount; i++)
            {
                if (selectedStats.Count == 0)
                {
                    break;
                }
                int statIndex = random.Next(0, selectedStats.Count);
                LootTableItemStat selectedStat = selectedStats[statIndex];
                LootedItemStat lootedStat = CreateLootItemStat(metadata, selectedStat);

                // A zero-valued roll is dropped but still uses up an iteration and stays in the
                // pool, so fewer than statsCount stats may be added. For example, 3 iterations
                // with one zero roll yield 2 stats.
                if (lootedStat.value != 0)
                {
                    stats.Add(lootedStat);
                    selectedStats.RemoveAt(statIndex);
                }
            }
        }

		public virtual void RefreshStats(GameDataGlobals globals)
		{

		}

        public virtual void IncreaseStrengthLevel(GameDataGlobals globals)
        {
            
        }


		/// <summary>
		/// Aura-slot items and items already at maxItemRarity are left untouched. Otherwise the
		/// method adds at most one stat type the item lacks, resets strengthLevel to 0, and
		/// refreshes level and stats.
		/// </summary>
		public virtual void IncreaseRarity(GameMetaData metadata)
		{
			if (slotType == EquipmentSlotType.PartyAura)
			{
				return; //can't increase rarity of aura items
			}

			if (rarity >= metadata.globals.maxItemRarity)
			{
				return; //already at the max rarity
			}

		    rarity++;

		    // sourceLootItemId must be present in lootTableItems, because it is read through the
		    // indexer with no existence check.
		    LootTableItem sourceItem = metadata.lootTableItems [sourceLootItemId];
		    List<LootTableItemStat> possibleStats = GetPossibleStats(sourceItem);

			for (int i = 0; i < stats.Count; i++) 
			{
				possibleStats.RemoveAll (q => q.stat == stats [i].stat);
			}

			if(possibleStats.Count > 0)
			{
                int selectedStatIndex = WeightedRandomization.random.Next(0, possibleStats.Count);
                LootTableItemStat randomStat = possibleStats[selectedStatIndex];
                LootedItemStat lootedStat = CreateLootItemStat(metadata, randomStat);

                if (lootedStat.value != 0)
                {
                    stats.Add(lootedStat);
                }
			}

            strengthLevel = 0;
			RefreshData (metadata.globals);
		}

        /// <summary>
        /// Upgrade currency follows rarity: RarityPieceTier0 plus the rarity value.
        /// </summary>
        public CurrencyType RequiredUpgradeCurrency()
        {
            // Assumes the rarity piece currencies are consecutive, e.g. rarity value 2 gives the
            // currency two places after RarityPieceTier0.
            return (CurrencyType)((int)CurrencyType.RarityPieceTier0 + (int)rarity);
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", id, name);
        }

        /// <summary>
        /// Returns a new list of the source item's stats without any stat type the item already
        /// has.
        /// </summary>
        protected virtual List<LootTableItemStat> GetPossibleStats(LootTableItem sourceItem)
        {
            List<LootTableItemStat> returnValue = new List<LootTableItemStat>(sourceItem.stats);

            for (int i = 0; i < stats.Count; i++)
            {
                returnValue.RemoveAll(q => q.stat == stats[i].stat);
            }

            return returnValue;
        }

        /// <summary>
        /// The base version copies only the stat type and adds no values, so callers see a value of
        /// 0 and discard it.
        /// </summary>
        protected virtual LootedItemStat CreateLootItemStat(GameMetaData metadata, LootTableItemStat sourceStat)
        {
            return new LootedItemStat
            {
                stat = sourceStat.stat,
            };
        }
	}
}
