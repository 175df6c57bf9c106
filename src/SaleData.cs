/*
 * Describes a sale: an id, a name, an enabled flag and a time window, plus a list of items that
 * each pair an ItemInfo with a discount percent and the currencies that discount applies to.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class SaleItemData
    {
        [ProtoMember(1)]
        public ItemInfo item { get; set; }
        [ProtoMember(2)]
        public List<CurrencyType> discountedCurrencies { get; set; }
        [ProtoMember(3)]
        public float discountPercent { get; set; }

        public SaleItemData()
        {
            // Lists start empty rather than null, so items and currencies can be added right after
            // construction.
            discountedCurrencies = new List<CurrencyType>();
        }
    }

    [Serializable]
    [ProtoContract]
    public class SaleData
    {
        [ProtoMember(1)]
        public int id { get; set; }
        [ProtoMember(2)]
        public string name { get; set; }
        [ProtoMember(3)]
        public bool enabled { get; set; }
        [ProtoMember(4)]
        public DateTime startTime { get; set; }
        [ProtoMember(5)]
        public DateTime endTime { get; set; }
        [ProtoMember(6)]
        public List<SaleItemData> saleItems { get; set; }

        public SaleData()
        {
            saleItems = new List<SaleItemData>();
        }

        public override string ToString()
        {
            // Reads as "id: name".
            return string.Format("{0}: {1}", id, name);
        }
    }
}
