/*
 * Describes one per-level stat increment that CharacterLootedItem.ScaleStat applies for every
 * strength level above startingStrength.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class ItemStatLevelingData
    {
        [ProtoMember(1)]
        public UnitStatType stat { get; set; }

        [ProtoMember(2)]
        public StatApplyType applyType { get; set; }

        [ProtoMember(3)]
        public int startingStrength { get; set; }

        [ProtoMember(4)]
        public float increasePerLevel { get; set; }

        [ProtoMember(5)]
        public bool menuDisplayOnly { get; set; }

        [ProtoIgnore]
        public string name
        {
            get
            {
                // For a PERCENTAGE entry of 0.5 starting at strength 3 this reads "<stat> S3=50%";
                // other apply types show the raw value with no percent sign.
                return string.Format("{0} S{1}={2}{3}", stat, startingStrength, applyType == StatApplyType.PERCENTAGE ? increasePerLevel * 100f : increasePerLevel, applyType == StatApplyType.PERCENTAGE ? "%" : string.Empty);
            }
        }
    }
}
