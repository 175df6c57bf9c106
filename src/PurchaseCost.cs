/*
 * A price in one currency, plus a discount fraction that is kept only in memory.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract()]
    public class PurchaseCost
    {
        [ProtoMember(1)]
        public CurrencyType currencyType { get; set; }

        [ProtoMember(2)]
        public int amount { get; set; }

        [ProtoIgnore]
		public float discountAmount;

		/// <summary>
		/// Rounds up after discounting, e.g. amount 99 at 0.25 gives ceil(74.25) = 75. A
		/// discountAmount of 0 gives the full amount.
		/// </summary>
		public int GetAmount()
		{
			return (int)Math.Ceiling (amount - (amount * discountAmount));
		}
    }
}
