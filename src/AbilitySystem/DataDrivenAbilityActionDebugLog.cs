/*
 * Serializable ability action that holds a single message string as protobuf-net member 1.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionDebugLog : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public String message { get; set; }
    }
}
