/*
 * Bundles the game data tables, each keyed by integer id, with the globals, and manages temporary
 * sale discounts on purchase costs. ApplySales first clears earlier discounts through
 * ResetSalePrices, then re-applies those of each active sale, recording every changed cost in
 * appliedSales so the next reset can zero it again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using TorlaNex.RocketBoy.Contracts.AbilitySystem;

namespace TorlaNex.RocketBoy.Contracts
{
	[ProtoContract]
	public class GameMetaData
	{
		[ProtoMember(1)]
		public string version { get; set; }
		[ProtoMember(2)]
		public GameDataGlobals globals { get; set; }
		[ProtoMember(3)]
		public Dictionary<int, UnitData> units { get; set; }
		[ProtoMember(4)]
		public Dictionary<int, AchievementData> achievements { get; set; }
		[ProtoMember(5)]
		public Dictionary<int, MissionData> missions { get; set; }
		[ProtoMember(6)]
		public Dictionary<int, LootTable> lootTables { get; set; }
		[ProtoMember(7)]
		public Dictionary<int, PartyAuraData> partyAuras { get; set; }
		[ProtoMember(8)]
		public Dictionary<int, LootTableItem> lootTableItems { get; set; }
		[ProtoMember(9)]
		public Dictionary<int, RewardBoost> rewardBoosts { get; set; }
		[ProtoMember(10)]
		public Dictionary<int, Quest> quests { get; set; }
		[ProtoMember(11)]
		public Dictionary<int, DataDrivenAbility> abilityData { get; set; }
		[ProtoMember(12)]
		public Dictionary<int, PurchasableItemCrate> purchasableItemCrates { get; set; }
		[ProtoMember(13)]
		public Dictionary<int, DailyReward> dailyRewards { get; set; }
		[ProtoMember(14)]
		public Dictionary<int, SaleData> sales { get; set; }

		/// <summary>
		/// Not serialized; remembers the PurchaseCost objects whose discountAmount was raised,
		/// because those objects live inside the items and are changed in place.
		/// </summary>
		[ProtoIgnore]
		private HashSet<PurchaseCost> appliedSales = new HashSet<PurchaseCost>();

		public GameMetaData()
		{
			units = new Dictionary<int, UnitData>(Comparers.Int);
			missions = new Dictionary<int, MissionData>(Comparers.Int);
			lootTables = new Dictionary<int, LootTable>(Comparers.Int);
			rewardBoosts = new Dictionary<int, RewardBoost>(Comparers.Int);
			quests = new Dictionary<int, Quest>(Comparers.Int);
			abilityData = new Dictionary<int, DataDrivenAbility>(Comparers.Int);
			achievements = new Dictionary<int, AchievementData>(Comparers.Int);
			partyAuras = new Dictionary<int, PartyAuraData>(Comparers.Int);
			lootTableItems = new Dictionary<int, LootTableItem>();
			purchasableItemCrates = new Dictionary<int, PurchasableItemCrate>();
			dailyRewards = new Dictionary<int, DailyReward>();
			sales = new Dictionary<int, SaleData>();
		}

		/// <summary>
		/// A sale counts when it is enabled and startTime &lt;= time &lt;= endTime, both ends
		/// inclusive. Discounts add up: two active sales of 10 and 15 on the same cost and currency
		/// leave discountAmount at 25. Sale items that do not resolve to a PurchasableItem are
		/// skipped.
		/// </summary>
		public void ApplySales(DateTime time)
		{
			//reset the sale prices
			ResetSalePrices();

			//recalculate the sales
			foreach (var kvp in sales)
			{
				var sale = kvp.Value;
				if (sale.startTime <= time && sale.endTime >= time && sale.enabled)
				{
					for (int i = 0; i < sale.saleItems.Count; i++)
					{
						var saleItem = sale.saleItems[i];
						var item = saleItem.item.GetItem(this) as PurchasableItem;
						if (item != null)
						{
							for (int j = 0; j < item.costs.Count; j++)
							{
								var cost = item.costs[j];
								if (saleItem.discountedCurrencies.Contains(cost.currencyType))
								{
									cost.discountAmount += saleItem.discountPercent;
									appliedSales.Add(cost);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Zeroes discountAmount only on tracked costs, then forgets them; costs never touched by
		/// ApplySales keep their value.
		/// </summary>
		public void ResetSalePrices()
		{
			foreach (var item in appliedSales)
			{
				item.discountAmount = 0f;
			}
			appliedSales.Clear();
		}
	}
}
