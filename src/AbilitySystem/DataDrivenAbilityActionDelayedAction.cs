/*
 * Serializable ability action that pairs a delay value with one nested action of any type derived
 * from the shared action base.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionDelayedAction : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public Single delay { get; set; }
        [ProtoMember(2)]
        public DataDrivenAbilityActionBase action { get; set; }
    }
}
