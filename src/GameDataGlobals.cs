/*
 * Holds the game's global tuning data and the loot logic that reads it. GameDataGlobals is a
 * protobuf contract of scalar settings and per-enum tables; its constructor gives every collection
 * an empty instance and sets a handful of defaults. LootTable picks a LootTableItem by id from
 * GameMetaData.lootTableItems, optionally filtering by the rarities a unit class may drop
 * according to globals.unitDropChances. LootTableItem then becomes a LootedItem whose rarity comes
 * from a unit class's drop chances, the default rarity table, or the caller, with random picks
 * drawn through WeightedRandomization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorlaNex.RocketBoy.Utilities;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[ProtoContract]
	public class GameDataGlobals
	{
		public GameDataGlobals()
		{
			// Each comparer matches keys with == and hashes by the enum's underlying int; one is
			// built per key type and shared by every dictionary keyed on that type.
			var unitStatTypeEqualer = Comparers.Create<UnitStatType>((x, y) => x == y, x => (int)x);
			var unitClassEqualer = Comparers.Create<UnitClassType>((x, y) => x == y, x => (int)x);
			var itemRarityEqualer = Comparers.Create<ItemRarity>((x, y) => x == y, x => (int)x);
			var unitAffiliationEqualer = Comparers.Create<UnitAffiliation>((x, y) => x == y, x => (int)x);
			var optionalObjEqualer = Comparers.Create<OptionalObjectiveType>((x, y) => x == y, x => (int)x);
			var currencyTypeEqualer = Comparers.Create<CurrencyType>((x, y) => x == y, x => (int)x);

			// Only these scalars get defaults here; every other numeric setting starts at 0,
			// premiumRevive and expeditionData start null, and maxItemRarity starts at the enum's
			// zero value.
			this.credsToGSMScalar = 0.01f;
			this.maxLevel = 50;
			this.basePlayerXP = 1500;
			this.xpScalar = 0.5f;
			this.maxItemLevel = 10;
			this.randomItemsPerDay = 2;
			this.minimumItemsPerMission = 4;
			this.partyAuraRechargeCostScaler = 0.5f;
			this.missionsPerStorySegment = 10;
			
			// Collections start empty rather than null, so lookups such as
			// unitDropChances.ContainsKey in LootTable work on a freshly constructed instance.
			this.missionExtraItem1Cost = new List<PurchaseCost>();
			this.missionExtraItem2Cost = new List<PurchaseCost>();
			this.missionExtraItem3Cost = new List<PurchaseCost>();
			this.missionAllItemsCost = new List<PurchaseCost>();

			this.unitDropChances = new Dictionary<UnitClassType, List<LootDropChance>>(unitClassEqualer);
			this.unitKillXPAmounts = new Dictionary<UnitClassType, int>(unitClassEqualer);

			this.itemSellRarityMod = new Dictionary<ItemRarity, float>(itemRarityEqualer);
			this.itemBuyRarityMod = new Dictionary<ItemRarity, float>(itemRarityEqualer);

			this.unitAffiliationDamageScalar = new Dictionary<UnitAffiliation, float>(unitAffiliationEqualer);
			this.unitAffiliationHealthScalar = new Dictionary<UnitAffiliation, float>(unitAffiliationEqualer);
			this.unitAffiliationHealthMultiplier = new Dictionary<UnitAffiliation, float>(unitAffiliationEqualer);

			this.defaultItemRarityChances = new Dictionary<ItemRarity, int>(itemRarityEqualer);

			this.maxStatCaps = new Dictionary<UnitStatType, float>(unitStatTypeEqualer);
			this.minStatCaps = new Dictionary<UnitStatType, float>(unitStatTypeEqualer);

			this.itemRarityProperties = new Dictionary<ItemRarity, int>(itemRarityEqualer);

			this.wormholeMods = new List<MissionSettingsData>();
			this.wormholeMissions = new List<int>();
			this.wormholeTokenUnits = new List<int>();

			this.optionalRewards = new Dictionary<OptionalObjectiveType, int>(optionalObjEqualer);

			this.itemStrengthenLevels = new Dictionary<ItemRarity, int>(itemRarityEqualer);
			this.itemStrengthenAmounts = new Dictionary<int, float>(Comparers.Int);
			this.itemRarityUpgradeRequirements = new Dictionary<ItemRarity, int>(itemRarityEqualer);
			this.itemStrengthRequirements = new Dictionary<int, int>(Comparers.Int);

			this.itemUpgradeDropChances = new Dictionary<CurrencyType, int>(currencyTypeEqualer);
			this.itemUpgradeDropAmounts = new Dictionary<CurrencyType, int>(currencyTypeEqualer);
			this.itemRarityStatScalars = new Dictionary<ItemRarity, float>(itemRarityEqualer);

			this.currencyConversions = new List<CurrencyConversionData>();

			this.currencyRegenRates = new Dictionary<CurrencyType, int>(currencyTypeEqualer);
			this.currencyLimits = new Dictionary<CurrencyType, int>(currencyTypeEqualer);

			this.missionStoryOrder = new List<int>();
		}

		/// <summary>
		/// Protobuf field numbers are the wire identity of each property: renumbering or reusing
		/// one makes previously serialized globals decode into the wrong property.
		/// </summary>
		[ProtoMember(1)]
		public int maxLevel { get; set; }

		[ProtoMember(2)]
		public int basePlayerXP { get; set; }

		[ProtoMember(3)]
		public float allyReviveDuration { get; set; }

		[ProtoMember(4)]
		public float allyReviveDistance { get; set; }

		[ProtoMember(5)]
		public float aiCompanionMaxWanderDistance { get; set; }

		[ProtoMember(6)]
		public float premiumAllyReviveDistance { get; set; }

		[ProtoMember(7)]
		public PremiumRevive premiumRevive { get; set; }

		[ProtoMember(8)]
		public int missionFailedTimeout { get; set; }

		[ProtoMember(9)]
		public Dictionary<UnitClassType, int> unitKillXPAmounts { get; set; }

		/// <summary>
		/// Read by LootTable.ChooseRandomItem to decide which rarities a unit class may drop, and
		/// by LootTableItem.CreateLootedItem, which scales each dropChance by 100 into an int.
		/// </summary>
		[ProtoMember(10)]
		public Dictionary<UnitClassType, List<LootDropChance>> unitDropChances { get; set; }

		[ProtoMember(11)]
		public int minimumItemsPerMission { get; set; }

		[ProtoMember(12)]
		public List<PurchaseCost> missionExtraItem1Cost { get; set; }

		[ProtoMember(13)]
		public List<PurchaseCost> missionExtraItem2Cost { get; set; }

		[ProtoMember(14)]
		public List<PurchaseCost> missionExtraItem3Cost { get; set; }

		[ProtoMember(15)]
		public List<PurchaseCost> missionAllItemsCost { get; set; }

		[ProtoMember(16)]
		public float globalBaseMoveSpeed { get; set; }

		[ProtoMember(17)]
		public float synergyActivationRadius { get; set; }

		[ProtoMember(18)]
		public float critDamageMultiplier { get; set; }

		[ProtoMember(19)]
		public int currencyBaseMissionReward { get; set; }

		[ProtoMember(20)]
		public float currencyLevelMultiplier { get; set; }

		[ProtoMember(21)]
		public float currencyBalancedPartyBonus { get; set; }

		[ProtoMember(22)]
		public float currencySubBossBonus { get; set; }

		[ProtoMember(23)]
		public float currencyBossBonus { get; set; }

		[ProtoMember(24)]
		public float itemSellPropertyScaler { get; set; }

		[ProtoMember(25)]
		public float itemSellTotalPropScaler { get; set; }

		[ProtoMember(26)]
		public float itemSellLevelScaler { get; set; }

		[ProtoMember(27)]
		public float itemBuyPropertyScaler { get; set; }

		[ProtoMember(28)]
		public float itemBuyTotalPropScaler { get; set; }

		[ProtoMember(29)]
		public float itemBuyLevelScaler { get; set; }

		[ProtoMember(30)]
		public Dictionary<ItemRarity, float> itemSellRarityMod { get; set; }

		[ProtoMember(31)]
		public Dictionary<ItemRarity, float> itemBuyRarityMod { get; set; }

		[ProtoMember(32)]
		public Dictionary<UnitAffiliation, float> unitAffiliationHealthScalar { get; set; }

		[ProtoMember(33)]
		public Dictionary<UnitAffiliation, float> unitAffiliationHealthMultiplier { get; set; }

		[ProtoMember(34)]
		public Dictionary<UnitAffiliation, float> unitAffiliationDamageScalar { get; set; }

		[ProtoMember(35)]
		public int missionCycleInterval { get; set; }

		[ProtoMember(36)]
		public float itemPropertyLevelScaler { get; set; }

		/// <summary>
		/// Used directly by CreateLootedItem(baseLevel, metadata), and as the fallback when a unit
		/// class lists none of an item's rarities.
		/// </summary>
		[ProtoMember(37)]
		public Dictionary<ItemRarity, int> defaultItemRarityChances { get; set; }

		[ProtoMember(38)]
		public float xpScalar { get; set; }

		[ProtoMember(39)]
		public Dictionary<UnitStatType, float> maxStatCaps { get; set; }

		[ProtoMember(40)]
		public float itemDmgScalar { get; set; }

		[ProtoMember(41)]
		public int randomItemsPerDay { get; set; }

		[ProtoMember(42)]
		public float credsToGSMScalar { get; set; }

		[ProtoMember(43)]
		public ExpeditionData expeditionData { get; set; }

		[ProtoMember(44)]
		public Dictionary<ItemRarity, int> itemRarityProperties { get; set; }

		[ProtoMember(45)]
		public float partyAuraRechargeCostScaler { get; set; }

		[ProtoMember(46)]
		public Dictionary<UnitStatType, float> minStatCaps { get; set; }

		[ProtoMember(47)]
		public int maxPerkUpgrades { get; set; }

		[ProtoMember(48)]
		public float wormholeUnlockFrequency { get; set; }

		[ProtoMember(49)]
		public float wormholeUnlockDuration { get; set; }

		[ProtoMember(50)]
		public int wormholeTokensRequired { get; set; }

		[ProtoMember(51)]
		public List<MissionSettingsData> wormholeMods { get; set; }

		[ProtoMember(52)]
		[ReflectionSearchableMeta("missions")]
		public List<int> wormholeMissions { get; set; }

		[ProtoMember(53)]
		[ReflectionSearchableMeta("units")]
		public List<int> wormholeTokenUnits { get; set; }

		[ProtoMember(54)]
		public int wormholeUnitsPerMission { get; set; }

		[ProtoMember(55)]
		public float currencyPickupChance { get; set; }

		[ProtoMember(56)]
		public int minCurrencyPickup { get; set; }

		[ProtoMember(57)]
		public int maxCurrencyPickup { get; set; }

		[ProtoMember(58)]
		public float missionTimeRewardMax { get; set; }

		[ProtoMember(59)]
		public float missionTimeRewardSegment { get; set; }

		[ProtoMember(60)]
		public int missionTimeRewardPerSegment { get; set; }

		[ProtoMember(61)]
		public Dictionary<OptionalObjectiveType, int> optionalRewards { get; set; }

		[ProtoMember(62)]
		public float hardCurrencyDropChance { get; set; }

		[ProtoMember(63)]
		public int hardCurrencyDropMax { get; set; }

		[ProtoMember(64)]
		public Dictionary<ItemRarity, int> itemStrengthenLevels { get; set; }

		[ProtoMember(65)]
		public Dictionary<int, float> itemStrengthenAmounts { get; set; }

		[ProtoMember(66)]
		public int maxItemLevel { get; set; }

		[ProtoMember(67)]
		public Dictionary<ItemRarity, int> itemRarityUpgradeRequirements { get; set; }

		[ProtoMember(68)]
		public Dictionary<int, int> itemStrengthRequirements { get; set; }

		[ProtoMember(69)]
		public Dictionary<CurrencyType, int> itemUpgradeDropChances { get; set; }

		[ProtoMember(70)]
		public Dictionary<CurrencyType, int> itemUpgradeDropAmounts { get; set; }

		[ProtoMember(71)]
		public Dictionary<ItemRarity, float> itemRarityStatScalars { get; set; }

		[ProtoMember(72)]
		public List<CurrencyConversionData> currencyConversions { get; set; }

		[ProtoMember(73)]
		public Dictionary<CurrencyType, int> currencyRegenRates { get; set; }

		[ProtoMember(74)]
		public Dictionary<CurrencyType, int> currencyLimits { get; set; }

		[ProtoMember(75)]
		public ItemRarity maxItemRarity { get; set; }

		[ProtoMember(76)]
		[ReflectionSearchableMeta("missions")]
		public List<int> missionStoryOrder { get; set; }

		[ProtoMember(77)]
		public int missionsPerStorySegment { get; set; }

	}

	/// <summary>
	/// Named list of LootTableItem ids; the ids are resolved against GameMetaData.lootTableItems
	/// only when an item is picked, so an id without an entry is tolerated.
	/// </summary>
	[ProtoContract]
	public class LootTable
	{
		public LootTable() {
			this.itemIds = new List<int>();
		}

		[ProtoMember(1)]
		public int id { get; set; }

		[ProtoMember(2)]
		public string name { get; set; }
		
		[ProtoMember(3)]
		[ReflectionSearchableMeta("lootTableItems")]
		public List<int> itemIds { get; set; }

		/// <summary>
		/// Picks a uniform random position in itemIds and returns the item with that id, or null
		/// when the id has no entry in lootTableItems; itemIds must be non-empty, and an id listed
		/// twice is twice as likely.
		/// </summary>
		public LootTableItem ChooseRandomItem(GameMetaData metaData) {
			int index = this.itemIds [WeightedRandomization.random.Next (0, this.itemIds.Count)];
			if (metaData.lootTableItems.ContainsKey(index)) {
				return metaData.lootTableItems [index];
			}
			return null;
		}

		public LootTableItem ChooseRandomItem(UnitClassType classType, GameMetaData metaData)
		{
			List<LootTableItem> itemsAllowed = new List<LootTableItem> ();
			
			// Ids with no lootTableItems entry are dropped; repeated ids stay repeated, so they
			// keep extra weight in the final pick.
			for (int i = 0; i < this.itemIds.Count; i++) {
				if (metaData.lootTableItems.ContainsKey(this.itemIds [i])) {
					itemsAllowed.Add (metaData.lootTableItems [this.itemIds [i]]);
				}
			}

			// Rarities the unit class can drop; if the class has no unitDropChances entry this
			// stays empty, every item is filtered out and the method returns null.
			List<ItemRarity> allowedRarities = new List<ItemRarity>();
			if (metaData.globals.unitDropChances.ContainsKey(classType))
			{
				for(int i = 0; i < metaData.globals.unitDropChances[classType].Count; i++) {
					allowedRarities.Add(metaData.globals.unitDropChances[classType][i].rarity);
				}
			}
			
			// Walks backwards so RemoveAt does not shift items not yet visited. An item survives
			// if any rarity from its minRarity through maxRarity is allowed: with range 1..3 and
			// allowed {0, 2}, cur ends at 1 and it stays; an item whose minRarity is above
			// maxRarity never enters the inner loop and is removed.
			for(int i = itemsAllowed.Count -1; i >= 0; i--)
			{
				int cur = 0;
				int max = (int)itemsAllowed[i].maxRarity;
				for(ItemRarity rarity = itemsAllowed[i].minRarity; (int)rarity <= max; rarity++)
				{
					if (allowedRarities.Contains(rarity))
						cur++;
				}

				if (cur == 0) {
					itemsAllowed.RemoveAt(i);
				}
			}

			if (itemsAllowed.Count == 0)
				return null;

			// Uniform pick among the surviving items.
			return itemsAllowed[ WeightedRandomization.random.Next(0, itemsAllowed.Count) ];
		}

		public override string ToString() {
			return string.Format("{0}: {1}", this.id, this.name);
		}
	}

	/// <summary>
	/// Template from which LootedItem instances are rolled; equipmentSet starts at -1 and the list
	/// fields start empty.
	/// </summary>
	[ProtoContract]
	public class LootTableItem
	{
		public LootTableItem() {
			this.possibleAbilities = new List<int>();
			this.stats = new List<LootTableItemStat>();
			this.unitRestrictions = new List<int>();
			this.equipmentSet = -1;
		}

		[ProtoMember(1)]
		public int id { get; set; }
		
		[ProtoMember(2)]
		public string name { get; set; }
		
		[ProtoMember(3)]
		[ReflectionSearchableMeta("abilityData")]
		public List<int> possibleAbilities { get; set; }
		
		[ProtoMember(4)]
		public int iconId { get; set; }

		[ProtoMember(5)]
		public int equipmentSet { get; set; }
		
		[ProtoMember(6)]
		public EquipmentSlotType slotType { get; set; }
		
		[ProtoMember(7)]
		public ObjectClassification classification { get; set; }

		[ProtoMember(8)]
		public UnitClassType allowedClasses { get; set; }
		
		[ProtoMember(9)]
		public List<int> unitRestrictions { get; set; }
		
		[ProtoMember(10)]
		public ItemRarity minRarity { get; set; }
		
		[ProtoMember(11)]
		public ItemRarity maxRarity { get; set; }
		
		[ProtoMember(12)]
		public int minLevel { get; set; }
		
		[ProtoMember(13)]
		public int maxLevel { get; set; }
		
		[ProtoMember(14)]
		public List<LootTableItemStat> stats { get; set; }

		/// <summary>
		/// Random.Next excludes its upper bound, so with maxLevel 50 the level is 1 through 49; at
		/// maxLevel 1 it is always 1, and below 1 Next throws.
		/// </summary>
		public LootedItem CreateLootedItem(GameMetaData metadata) {
			return this.CreateLootedItem(WeightedRandomization.random.Next(1, metadata.globals.maxLevel), metadata);
		}

		public LootedItem CreateLootedItem(int baseLevel, GameMetaData metadata)
		{
			// Rarity comes from the global default table rather than from any unit class.
			ItemRarity rarity = WeightedRandomization.Choose(metadata.globals.defaultItemRarityChances);
			return this.CreateLootedItem(baseLevel, metadata, rarity);
		}

		/// <summary>
		/// Party-aura slots produce a LootedPartyAura bound to the PartyAuraData whose lootItemId
		/// equals this id, and every other slot a plain LootedItem. Shared fields are then copied
		/// from this template, a fresh Guid is assigned, and the item is marked unequipped with
		/// zero experience; RefreshData and CreateBaseStats run last, after rarity and the other
		/// fields are in place.
		/// </summary>
		public LootedItem CreateLootedItem(int baseLevel, GameMetaData metadata, ItemRarity rarity, bool randomizeLevel = true)
		{
			Random rand = WeightedRandomization.random;
			LootedItem item = null;
			
			switch(this.slotType)
			{
			case EquipmentSlotType.PartyAura:

				// FirstOrDefault on a dictionary yields a default pair when nothing matches, and
				// its Value is null, so an item with no linked aura makes the method return null.
				PartyAuraData auraData = metadata.partyAuras.FirstOrDefault(c => c.Value.lootItemId == this.id).Value;
				if (auraData == null)
					return null;

				item = new LootedPartyAura() {
					partyAuraDataId = auraData != null ? auraData.id : -1,
					startTime = null,
					endTime = null,
				};
				// Party auras ignore the requested rarity and are always Tier0.
				rarity = ItemRarity.Tier0;
				break;

			default:
				item = new LootedItem ();
				break;
			}

			item.id = Guid.NewGuid();
			item.sourceLootItemId = this.id;
			// One ability is chosen uniformly from possibleAbilities; an empty list gives -1.
			item.abilityId = this.possibleAbilities.Count > 0 ? this.possibleAbilities[rand.Next(0, this.possibleAbilities.Count)] : -1;
			item.slotType = this.slotType;
			item.classification = this.classification;
			item.allowedClasses = this.allowedClasses;
			item.equipmentSet = this.equipmentSet;
			item.iconId = this.iconId;
			item.rarity = rarity;

			item.equippedSlot = EquipmentSlotType.Invalid;
			item.equippedUnit = -1;
			item.experience = 0;
			item.RefreshData(metadata.globals);

			item.CreateBaseStats(metadata, this);

			return item;
		}
		
		/// <summary>
		/// Builds a rarity table limited to this item's rarity range from the dropping unit class's
		/// chances, then rolls the rarity and delegates to the rarity overload.
		/// </summary>
		public LootedItem CreateLootedItem(UnitClassType unitClass, int baseLevel, GameMetaData metadata)
		{
			Random rand = WeightedRandomization.random;
			
			// first make a list of our drop chances based on the enemy that is dropping it
			Dictionary<ItemRarity, int> dropChances = new Dictionary<ItemRarity, int>();
			ItemRarity minRarity = this.minRarity;
			int maxRarity = (int)this.maxRarity;
			// The indexer below requires unitClass to be a key of unitDropChances, or it throws
			// KeyNotFoundException. Only the first chance listed per rarity is kept, and
			// dropChance is multiplied by 100 and truncated, so 0.255 becomes 25.
			for(ItemRarity rarity = minRarity; (int)rarity <= maxRarity; rarity++) 
			{
				List<LootDropChance> chances = metadata.globals.unitDropChances[unitClass];
				for(int i = 0; i < chances.Count; i++) {
					if (chances[i].rarity == rarity && dropChances.ContainsKey(chances[i].rarity) == false)
						dropChances.Add(chances[i].rarity, (int)(chances[i].dropChance * 100));
				}
			}
			// When the class lists none of this item's rarities, the shared
			// defaultItemRarityChances dictionary itself is used, not a copy.
			if (dropChances.Count == 0) {
				dropChances = metadata.globals.defaultItemRarityChances;
			}
			ItemRarity determinedRarity = WeightedRandomization.Choose(dropChances);
			
			// randomizeLevel is left at its default of true.
			return this.CreateLootedItem(baseLevel, metadata, determinedRarity);
		}

		public override string ToString() {
			return string.Format("{0}: {1}", this.id, this.name);
		}
	}

}
