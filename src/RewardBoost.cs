/*
 * A purchasable reward boost with XP and soft-currency multipliers that lasts a number of hours,
 * compared by value.
 */
using ProtoBuf;
using System;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class RewardBoost : PurchasableItem
    {
        [ProtoMember(1)]
        public string name { get; set; }
        [ProtoMember(2)]
        public float xpMultiplier { get; set; }
        [ProtoMember(3)]
        public float softCurrencyMultiplier { get; set; }
        [ProtoMember(4)]
        public int durationInHours { get; set; }

        public override string ToString()
        {
            // Reads as "id: name".
            return string.Format("{0}: {1}", id, name);
        }

        public override bool Equals(object obj)
        {
            var other = obj as RewardBoost;
            // Name and id are ignored, so two boosts with different names but the same multipliers
            // and duration are equal. Arguments that are not a RewardBoost fall back to
            // base.Equals.
            return other != null ? other.xpMultiplier == this.xpMultiplier && other.softCurrencyMultiplier == this.softCurrencyMultiplier && other.durationInHours == this.durationInHours : base.Equals(obj);
        }

        /// <summary>
        /// Built from the same three fields as Equals, so boosts that are equal hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return xpMultiplier.GetHashCode() ^ softCurrencyMultiplier.GetHashCode() ^ durationInHours;
        }
    }
}
