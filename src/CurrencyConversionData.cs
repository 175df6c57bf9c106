namespace TorlaNex.RocketBoy.Contracts
{
    using System;

    /// <summary>
    /// Currency conversion settings
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class CurrencyConversionData
    {
        /// <summary>
        /// The currency to convert from
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public CurrencyType from { get; set; }
        /// <summary>
        /// The currency to convert to
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public CurrencyType to { get; set; }
        /// <summary>
        /// The amount to be taken from in the currency
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public int fromAmount { get; set; }
        /// <summary>
        /// The amount to be converted to
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public int toAmount { get; set; }

        /// <summary>
        /// Equality uses only the from/to pair; amounts are ignored, so differing rates for one
        /// pair count as duplicates.
        /// </summary>
        public override bool Equals(object obj)
        {
            CurrencyConversionData other = obj as CurrencyConversionData;
            return (other != null && other.from == this.from && other.to == this.to);
        }

        public override int GetHashCode()
        {
            int a = (int)this.from;
            int b = (int)this.to;
            // Uses the same two fields as Equals. Example: from 1, to 2 gives 1 + 2 + (1 << 2) =
            // 7.
            return a + b + (a << b);
        }
    }
}
