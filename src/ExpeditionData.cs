/*
 * Maps a percentage onto an expedition's settings. GetParameterForPercentage turns the percentage
 * into a cost between the cheapest and the dearest parameter and picks the most expensive
 * parameter not above that cost. GetRarityAtPercentage blends the rarity chances of the two grid
 * parameters on either side of the percentage, and GenerateItemForPercentage uses both methods to
 * roll a looted item. Cost and duration are straight linear interpolations. The file also holds
 * small serializable records for leaderboard rewards, mission settings and party aura recharges.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using TorlaNex.RocketBoy.Utilities;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class ExpeditionData
    {
        [ProtoMember(1)]
        public float minDurationInHours { get; set; }
        [ProtoMember(2)]
        public float maxDurationInHours { get; set; }
        [ProtoMember(3)]
        public List<ExpeditionParameter> parameters { get; set; }

        public ExpeditionData()
        {
            this.parameters = new List<ExpeditionParameter>();
        }

        public LootedItem GenerateItemForPercentage(float percentage, List<int> playerLevels, GameMetaData metaData)
        {
            // Get expedition parameter
            ExpeditionParameter expeditionParam = GetParameterForPercentage(percentage);

            LootTable lootTable = null;
            // The loot table comes from the stepped parameter but the rarity comes from the
            // blended chances, so rarity shifts smoothly even inside one parameter's band.
            if (metaData.lootTables.TryGetValue(expeditionParam.lootTableId, out lootTable))
            {
                // playerLevels must be non-empty, because the random index is drawn from 0 to
                // Count - 1.
                int level = playerLevels[WeightedRandomization.random.Next(0, playerLevels.Count)];
                ItemRarity rarityType = WeightedRandomization.Choose(GetRarityAtPercentage(percentage));

                // Create Result
                return lootTable.ChooseRandomItem(metaData).CreateLootedItem(level, metaData, rarityType);
            }
            else
            {
                // No Loot Table Found
                return null;
            }
        }

        public Dictionary<ItemRarity, int> GetRarityAtPercentage(float percentage)
        {
            // Works in thousandths: with 4 parameters the grid step is 250, and percentage 0.6
            // gives 600, which rounds to grid point 500 because 600/250 = 2.4 rounds to 2.
            float dividedConstant = 1000f;
            int calcedPercent = (int)Math.Round(percentage * dividedConstant, MidpointRounding.AwayFromZero);
            int calcedParamPercent = (int)Math.Round((1f / parameters.Count) * dividedConstant, MidpointRounding.AwayFromZero);
            int paramToUse = (int)Math.Round((float)calcedPercent / calcedParamPercent, MidpointRounding.AwayFromZero) * calcedParamPercent;

            ExpeditionParameter expeditionParam1 = null;
            ExpeditionParameter expeditionParam2 = null;
            float blend = 0f;
            // Both branches place calcedPercent between a lower grid point (param2) and the next
            // one up (param1). For 600 the else branch pairs 750 with 500 and blend = (600 - 500)
            // / 250 = 0.4; for 700 the grid point rounds up to 750, and the first branch pairs 750
            // with 500 with blend = 0.8.
            if (paramToUse >= calcedPercent && paramToUse > 0)
            {
                expeditionParam1 = GetParameterForPercentage(paramToUse / dividedConstant);
                expeditionParam2 = GetParameterForPercentage((paramToUse - calcedParamPercent) / dividedConstant);
                blend = (float)(calcedPercent - (paramToUse - calcedParamPercent)) / (paramToUse - (paramToUse - calcedParamPercent));
            }
            else
            {
                expeditionParam1 = GetParameterForPercentage((paramToUse + calcedParamPercent) / dividedConstant);
                expeditionParam2 = GetParameterForPercentage(paramToUse / dividedConstant);
                blend = (float)(calcedPercent - (paramToUse)) / (paramToUse + calcedParamPercent - paramToUse);
            }

            Dictionary<ItemRarity, int> averageResult = new Dictionary<ItemRarity, int>();
            foreach (var i in expeditionParam1.itemRarityChances)
            {
                averageResult.Add(i.Key, 0);
            }

            foreach (var i in expeditionParam2.itemRarityChances)
            {
                if (!averageResult.ContainsKey(i.Key))
                    averageResult.Add(i.Key, 0);
            }

            // Keys are snapshotted so the loop writes into averageResult without enumerating it. A
            // rarity missing from one parameter counts as 0, and with a lower count of 30, an
            // upper count of 10 and blend 0.4 the result is round(30 + (10 - 30) * 0.4) = 22.
            foreach (var i in averageResult.Keys.ToArray())
            {
                int param1Count = 0;
                int param2Count = 0;
                expeditionParam1.itemRarityChances.TryGetValue(i, out param1Count);
                expeditionParam2.itemRarityChances.TryGetValue(i, out param2Count);
                averageResult[i] = (int)Math.Round(param2Count + ((param1Count - param2Count) * blend), MidpointRounding.AwayFromZero);
            }
            return averageResult;
        }

        public PurchaseCost GetCostAtPercentage(float percentage)
        {
            // Interpolates linearly between the cheapest and the dearest parameter cost and
            // truncates toward zero, so costs 100 to 400 at 0.5 give 250. The currency is always
            // Soft, whatever the parameters charge.
            int maxVal = parameters.Max(q => { return q.cost.GetAmount(); });
            int minVal = parameters.Min(q => { return q.cost.GetAmount(); });
            float diffVal = maxVal - minVal;
            diffVal *= percentage;
            return new PurchaseCost()
            {
                amount = (int)(minVal + diffVal),
                currencyType = CurrencyType.Soft
            };
        }

        public TimeSpan GetTimeAtPercentage(float percentage)
        {
            // Hours interpolate the same way, so 2 to 6 hours at 0.25 gives 3 hours.
            float diff = maxDurationInHours - minDurationInHours;
            diff *= percentage;
            return TimeSpan.FromHours(minDurationInHours + diff);
        }

        private ExpeditionParameter GetParameterForPercentage(float percentage)
        {
            // Sort expedition parameters
            var sortedParameters = parameters.OrderBy(q => { return q.cost.GetAmount(); }).ToList();

            // Calc min and max cost
            int maxVal = sortedParameters.Max(q => { return q.cost.GetAmount(); });
            int minVal = sortedParameters.Min(q => { return q.cost.GetAmount(); });
            float diffVal = maxVal - minVal;
            diffVal *= percentage;
            // For example, costs 100, 200 and 400 at percentage 0.5 give a selected cost of 250,
            // and the loop below picks the 200 parameter.
            int selectedCost = (int)(minVal + diffVal);

            // Select parameter
            ExpeditionParameter expeditionParam = parameters[0];
            // Keeps the last sorted parameter whose cost is at or below the selected cost.
            // parameters[0] from the unsorted list survives only if even the cheapest costs more,
            // and an empty list makes Max throw.
            for (int i = 0; i < sortedParameters.Count; i++)
            {
                if (sortedParameters[i].cost.GetAmount() > selectedCost)
                    break;
                expeditionParam = sortedParameters[i];
            }

            return expeditionParam;
        }
    }

    [Serializable]
    [ProtoContract]
    public class LeaderboardReward
    {
        [ProtoMember(1)]
        public float percentage { get; set; }
        [ProtoMember(2)]
        public List<ItemInfo> itemRewards { get; set; }

        public LeaderboardReward()
        {
            this.itemRewards = new List<ItemInfo>();
        }
    }

    [Serializable]
    [ProtoContract]
    public class MissionSettingsData
    {
        [ProtoMember(1)]
        public float xpMultiplier { get; set; }
        [ProtoMember(2)]
        public float currencyMultiplier { get; set; }
        [ProtoMember(3)]
        public int additionalLootCount { get; set; }

        /// <summary>
        /// Equal only to another MissionSettingsData with exactly equal multipliers and loot count;
        /// null or other types compare false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as MissionSettingsData;
            return other != null ? other.xpMultiplier == this.xpMultiplier && other.currencyMultiplier == this.currencyMultiplier && other.additionalLootCount == this.additionalLootCount : false;
        }

        public override int GetHashCode()
        {
            // XORs the same three fields, so settings that Equals accepts hash alike.
            return xpMultiplier.GetHashCode() ^ currencyMultiplier.GetHashCode() ^ additionalLootCount;
        }
    }

    [ProtoContract]
    public class PartyAuraRecharge : PurchasableItem
    {
        [ProtoMember(1)]
        public Guid itemId { get; set; }
    }
}
