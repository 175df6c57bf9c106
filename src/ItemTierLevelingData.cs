/*
 * One strength tier, whose baseStat becomes part of the item once strengthLevel reaches
 * requiredStrength.
 */
using ProtoBuf;
using System;

using TorlaNex.RocketBoy.Utilities;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class ItemTierLevelingData
    {
        [ProtoMember(1)]
        public int requiredStrength { get; set; }

        [ProtoMember(2)]
        public bool menuDisplayOnly { get; set; }

        [ProtoMember(3)]
        public LootedItemStat baseStat { get; set; }

        [ProtoIgnore]
        public string name
        {
            get
            {
                // Shows "requiredStrength stat", or only requiredStrength when baseStat is null.
                return baseStat != null ? string.Format("{0} {1}", requiredStrength, baseStat.stat) : requiredStrength.ToStringCached();
            }
        }
    }
}
