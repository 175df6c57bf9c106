/*
 * Holds one player's saved account as a protobuf and [Serializable] contract, along with the rules
 * that change it over time. The constructor fills every collection, so a fresh instance needs no
 * null checks. CheckTimedUnlocks and RegenerationTick take the caller's UTC time: the first drops
 * expired timed unlocks and medallions, and the second adds currency using the rates and limits in
 * globals. Listeners hear of these changes through OnPurchaseTimedOut and OnCurrencyRegenerated.
 * Currency and achievement setters clamp their values, and GetCurrency writes a 0 entry for an
 * unseen currency type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[Serializable]
	[ProtoContract]
	public class PlayerData : IDisposable
	{
		public delegate void CurrencyRegenEvent(CurrencyType type, int amount, int newBalance);
		/// <summary>
		/// Each event starts with an empty handler, so raising it with no subscribers does not
		/// throw a NullReferenceException.
		/// </summary>
		public event CurrencyRegenEvent OnCurrencyRegenerated = (type, a, e) => { };

		public delegate void PurchaseTimeoutEvent(TimedPurchasableItem item);
		public event PurchaseTimeoutEvent OnPurchaseTimedOut = a => { };

		public delegate void PlayerDataEvent();
		public event PlayerDataEvent OnDisposeEvent = () => { };

		[ProtoMember(1)]
		public string playerIdentifier { get; set; }
		[ProtoMember(2)]
		public string displayName { get; set; }
		[ProtoMember(3)]
		public ulong version { get; set; }
		[ProtoMember(4)]
		public DateTime lastModified { get; set; }
		[ProtoMember(5)]
		public string currentLanguage { get; set; }
		/// <summary>
		/// Obsolete as an error: code that reads or writes it no longer compiles, while field 6
		/// stays in the protobuf contract.
		/// </summary>
		[ProtoMember(6), Obsolete("Should no longer be used", true)]
		public int dailyRewardCounter { get; set; }
		[ProtoMember(7)]
		public string clientVersion { get; set; }
		[ProtoMember(8)]
		public int lastLoadedShopSeed { get; set; }
		[ProtoMember(9)]
		public int lastPurchasedShopSeed { get; set; }
		[ProtoMember(10)]
		public List<string> devices { get; set; }
		[ProtoMember(11)]
		public Dictionary<ThirdPartyIdentifiers, string> thirdPartyIdentifiers { get; set; }
		[ProtoMember(12)]
		public List<FunnelEvent> completedFunnels { get; set; }
		[ProtoMember(13)]
		public Dictionary<Guid, LootedItem> inventory { get; set; }
		[ProtoMember(14)]
		public Dictionary<int, PlayerUnitData> units { get; set; }
		[ProtoMember(15)]
		public Dictionary<CurrencyType, int> currency { get; set; }
		[ProtoMember(16)]
		public List<TimedPurchasableItem> timedUnlockItems { get; set; }
		[ProtoMember(17)]
		public List<FriendData> friendsList { get; set; }
		[ProtoMember(18)]
		public List<Guid> chatRooms { get; set; }
		[ProtoMember(19)]
		public Dictionary<int, int> achievementProgress { get; set; }
		[ProtoMember(20)]
		public List<DateTime> latestLogins { get; set; }
		[ProtoMember(21)]
		public List<string> pushNotificationIdentifiers { get; set; }
		[ProtoMember(22)]
		public Dictionary<int, DateTime> medallions { get; set; }
		[ProtoMember(23)]
		public List<ItemInfo> unclaimedItems { get; set; }
		[ProtoMember(24)]
		public List<Expedition> expeditions { get; set; }
		[ProtoMember(25)]
		public int selectedUnit { get; set; }
		[ProtoMember(26)]
		public List<string> purchasedInAppProducts { get; set; }
		[ProtoMember(27)]
		public List<UnreadPlayerMessage> unreadMessages { get; set; }
		[ProtoMember(28)]
		public PlayerStats stats { get; set; }
		[ProtoMember(29)]
		public List<DateTime> dailyRewardChain { get; set; }
		[ProtoMember(30)]
		public string friendCode { get; set; }
		[ProtoMember(31)]
		public Dictionary<CurrencyType, DateTime> lastCurrencyRegenTimes { get; set; }
		[ProtoMember(32)]
		public Dictionary<string, DateTime> dailyRedemptionTimes { get; set; }
 
		public PlayerData()
		{
			// Both enum comparers test with == and hash the key's int value; the currency comparer
			// serves both currency and lastCurrencyRegenTimes.
			var currencyComparer = Comparers.Create<CurrencyType>((x, y) => x == y, x => (int)x);
			var thirdPartyIdComparer = Comparers.Create<ThirdPartyIdentifiers>((x, y) => x == y, x => (int)x);
			inventory = new Dictionary<Guid, LootedItem>();
			units = new Dictionary<int, PlayerUnitData>();
			devices = new List<string>();
			thirdPartyIdentifiers = new Dictionary<ThirdPartyIdentifiers, string>(thirdPartyIdComparer);
			currency = new Dictionary<CurrencyType, int>(currencyComparer);
			completedFunnels = new List<FunnelEvent>();
			timedUnlockItems = new List<TimedPurchasableItem>();
			friendsList = new List<FriendData>();
			chatRooms = new List<Guid>();
			achievementProgress = new Dictionary<int, int>();
			latestLogins = new List<DateTime>();
			pushNotificationIdentifiers = new List<string>();
			medallions = new Dictionary<int, DateTime>();
			unclaimedItems = new List<ItemInfo>();
			expeditions = new List<Expedition>();
			// With both seeds at -1, OwnsRandomLoot returns true on a new account until one seed
			// changes.
			lastLoadedShopSeed = -1;
			lastPurchasedShopSeed = -1;
			purchasedInAppProducts = new List<string>();
			unreadMessages = new List<UnreadPlayerMessage>();
			stats = new PlayerStats();
			dailyRewardChain = new List<DateTime>();
			lastCurrencyRegenTimes = new Dictionary<CurrencyType, DateTime>(currencyComparer);
			dailyRedemptionTimes = new Dictionary<string, DateTime>();
		}

		public void Dispose()
		{
			OnDisposeEvent();
		}

		public int GetCurrency(CurrencyType type)
		{
			// A missing type is stored as 0 before it is returned, so this read changes the
			// dictionary and must not run while currency is being enumerated.
			if (!currency.ContainsKey(type))
				currency.Add(type, 0);
			return currency[type];
		}

		public void SetCurrency(CurrencyType type, int newAmount)
		{
			// Negative amounts become 0, so SetCurrency(type, -5) stores 0; there is no upper
			// clamp here.
			newAmount = Math.Max(0, newAmount);
			if (!currency.ContainsKey(type))
				currency.Add(type, newAmount);
			else
				currency[type] = newAmount;
		}

		public int GetUnitLevel(int unit, GameDataGlobals globals)
		{
			// A unit missing from units reports level 1; an owned unit's level comes from its
			// experience, not from PlayerUnitData.level.
			return units.ContainsKey(unit)
				? StatFunctions.GetLevelFromXP(units[unit].experience, globals) : 1;
		}

		public int GetUnitSkin(int unit)
		{
			return units.ContainsKey(unit) ? units[unit].selectedSkin : 0;
		}

		public int CheckTimedUnlocks(DateTime utcNow)
		{
			var timedCountBefore = timedUnlockItems.Count;
			// Walks backward so RemoveAt does not shift items still to be checked; each expired
			// item is removed before OnPurchaseTimedOut is raised for it.
			for (var i = timedUnlockItems.Count - 1; i >= 0; i--)
			{
				var unlock = timedUnlockItems[i];
				if (unlock.unlockedEndTime < utcNow)
				{
					timedUnlockItems.RemoveAt(i);
					OnPurchaseTimedOut(unlock);
				}
			}
			// Expired medallion ids are collected first and removed afterward, because removing
			// from a Dictionary while enumerating it throws InvalidOperationException.
			var pooled = PooledList<int>.Get();
			foreach (var kvp in medallions)
			{
				if (kvp.Value < utcNow)
					pooled.Add(kvp.Key);
			}
			for (var i = 0; i < pooled.Count; i++)
				medallions.Remove(pooled[i]);
			pooled.ReturnToPool(false);
			// Counts removed timed unlocks only, not medallions: two of five expiring returns 2.
			return timedCountBefore - timedUnlockItems.Count;
		}

		/// <summary>
		/// One unit is added per kvp.Value seconds. At a rate of 60 with the last regen 150 s ago,
		/// this adds 2 and stamps the time those 2 were due, so the leftover 30 s carries over and
		/// the next unit comes 30 s later. The method returns true if any currency grew.
		/// </summary>
		public bool RegenerationTick(GameDataGlobals globals, DateTime utcNow)
		{
			var didRegen = false;
			foreach (var kvp in globals.currencyRegenRates)
			{
				// Only positive rates run; with a rate of 0 the loop below would never move start
				// forward.
				if (kvp.Value > 0)
				{
					int limit;
					if (!globals.currencyLimits.TryGetValue(kvp.Key, out limit))
						limit = 1000000;
					var currentValue = GetCurrency(kvp.Key);
					var currentValueStart = currentValue;
					// While at the limit the stamp keeps following utcNow, so after the balance
					// drops the first unit is due one interval after the last tick that saw it
					// full.
					if (currentValue >= limit)
					{
						lastCurrencyRegenTimes[kvp.Key] = utcNow;
					}
					else
					{
						var start = utcNow.AddSeconds(-kvp.Value * limit);
						lastCurrencyRegenTimes.TryGetValue(kvp.Key, out start);
						// Adds one unit per whole interval since start and moves start on by that
						// interval, stopping once the limit is reached.
						while (start.AddSeconds(kvp.Value) <= utcNow)
						{
							currentValue += 1;
							didRegen = true;
							if (currentValue >= limit)
								break;
							start = start.AddSeconds(kvp.Value);
						}
						// Nothing is written when less than one interval has passed, so the stored
						// stamp and its partial interval stay as they were.
						if (currentValueStart != currentValue)
						{
							// Reaching the limit counts from now, as the rule above does.
							lastCurrencyRegenTimes[kvp.Key] = currentValue >= limit ? utcNow : start;
							SetCurrency(kvp.Key, currentValue);
						    // Reports the amount gained and the new balance: going from 5 to 7
						    // reports 2 and 7.
						    OnCurrencyRegenerated(kvp.Key, currentValue - currentValueStart, currentValue);
						}
					}
				}
			}
			return didRegen;
		}

		public void UnlockMedallion(int id, DateTime endTime)
		{
			// Adds the medallion or replaces its end time, so an earlier endTime shortens an
			// existing one.
			if (!medallions.ContainsKey(id))
				medallions.Add(id, endTime);
			else
				medallions[id] = endTime;
		}

		public TimedPurchasableItem GetTimedUnlock(PurchasableItem item)
		{
			// Returns the first entry in list order whose IsUnlocked accepts the item, or null
			// when none does.
			for (var i = 0; i < timedUnlockItems.Count; i++)
			{
				var timed = timedUnlockItems[i];
				if (timed.IsUnlocked(item))
					return timed;
			}
			return null;
		}

		public static PlayerData GenerateDefaultAccount()
		{
			// Starts from the constructor's empty collections and -1 seeds, stamped with the
			// current UTC time, version 1 and selectedUnit 17.
			return new PlayerData
			{
				lastModified = DateTime.UtcNow,
				version = 1ul,
				selectedUnit = 17
			};
		}

		public bool IsAchievementComplete(AchievementData achievement)
		{
			// Missing progress counts as 0, and progress at or above maxProgress counts as
			// complete.
			return GetAchievementProgress(achievement) >= achievement.maxProgress;
		}

		public float GetAchievementPercentage(AchievementData achievement)
		{
			if (achievementProgress.ContainsKey(achievement.id))
				return Math.Min((float)achievementProgress[achievement.id] / achievement.maxProgress * 100, 100);
			return 0f;
		}

		public int GetAchievementProgress(AchievementData achievement)
		{
			var progress = 0;
			achievementProgress.TryGetValue(achievement.id, out progress);
			return progress;
		}

		public void SetAchievementProgress(AchievementData achievement, int progress)
		{
			// Progress above maxProgress is stored as maxProgress: 12 with a maximum of 10 stores
			// 10.
			progress = Math.Min(achievement.maxProgress, progress);
			if (!achievementProgress.ContainsKey(achievement.id))
				achievementProgress.Add(achievement.id, progress);
			else
				achievementProgress[achievement.id] = progress;
		}

		public bool OwnsRandomLoot()
		{
			return lastPurchasedShopSeed == lastLoadedShopSeed;
		}

	}
}
