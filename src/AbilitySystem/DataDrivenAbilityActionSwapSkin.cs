/*
 * Serializable action that holds a skin id with a delay and a duration, as protobuf-net members 1
 * to 3.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionSwapSkin : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public Int32 skinId { get; set; }
        [ProtoMember(2)]
        public Single delay { get; set; } 
        [ProtoMember(3)]
        public Single duration { get; set; }
    }
}
