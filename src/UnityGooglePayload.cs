/*
 * Carries a JSON string and its signature as a two-field protobuf contract.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract()]
    public class UnityGooglePayload
    {
        [ProtoMember(1)]
        public String json { get; set; }

        [ProtoMember(2)]
        public String signature { get; set; }
    }
}
