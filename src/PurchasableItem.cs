/*
 * Base shop item with an id, a list of currency costs and shop flags. protobuf-net serializes the
 * listed subclasses through the ProtoInclude tags. Cost queries apply each cost's discount through
 * GetAmount.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract()]
    [ProtoInclude(200, typeof(UnitData))]
    [ProtoInclude(300, typeof(SkinData))]
    [ProtoInclude(400, typeof(RewardBoost))]
    [ProtoInclude(600, typeof(MissionData))]
    [ProtoInclude(700, typeof(PremiumRevive))]
    [ProtoInclude(800, typeof(PurchasableItemCrate))]
    [ProtoInclude(900, typeof(PartyAuraData))]
    [ProtoInclude(1000, typeof(Expedition))]
    [ProtoInclude(1100, typeof(PartyAuraRecharge))]
    public class PurchasableItem
    {
        [ProtoMember(1)]
        public int id { get; set; }

        [ProtoMember(2)]
        public List<PurchaseCost> costs { get; set; }

        [ProtoMember(3)]
        public int quantity { get; set; }

        [ProtoMember(4)]
        public bool requiresAllCosts { get; set; }

        [ProtoMember(5)]
        public bool enabledInShop { get; set; }

        public PurchasableItem()
        {
            costs = new List<PurchaseCost>();
        }

        /// <summary>
        /// Sums the discounted amounts of every cost in the given currency, so two entries in the
        /// same currency add up. A currency with no entry gives 0.
        /// </summary>
        public int GetCost(CurrencyType currency)
        {
            int total = 0;
            for (int i = 0; i < costs.Count; i++)
            {
                if (costs[i].currencyType == currency)
                {
                    total += costs[i].GetAmount();
                }
            }
            return total;
        }

        /// <summary>
        /// True when no cost has a discounted amount above 0, which includes an empty cost list.
        /// </summary>
        public bool IsFree()
        {
            for (int i = 0; i < costs.Count; i++)
            {
                if (costs[i].GetAmount() > 0)
                {
                    return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            // Reports the runtime subclass name, e.g. PremiumRevive.
            return GetType().Name;
        }
    }
}
