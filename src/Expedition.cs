/*
 * Holds one expedition's start and end times and a percentage, serialized with protobuf-net as a
 * purchasable item.
 */
using ProtoBuf;
using System;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class Expedition : PurchasableItem
    {
        [ProtoMember(1)]
        public DateTime startTime { get; set; }
        [ProtoMember(2)]
        public DateTime endTime { get; set; }
        [ProtoMember(3)]
        public float percentage { get; set; }
    }
}
