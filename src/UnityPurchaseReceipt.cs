/*
 * Carries a purchase receipt's store, transaction id and payload as plain strings in a protobuf
 * contract.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract()]
    public class UnityPurchaseReceipt
    {
        [ProtoMember(1)]
        public String Store { get; set; }

        [ProtoMember(2)]
        public String TransactionId { get; set; }

        [ProtoMember(3)]
        public String Payload { get; set; }
    }
}
