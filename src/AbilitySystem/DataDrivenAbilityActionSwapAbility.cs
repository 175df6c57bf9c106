/*
 * Serializable action that holds two ability ids, a delay and a swap duration given as a targeter
 * float value; both ids carry the same abilityData search attribute.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionSwapAbility : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        [ReflectionSearchableMeta("abilityData")]
        public Int32 targetAbilityId { get; set; }
        [ProtoMember(2)]
        [ReflectionSearchableMeta("abilityData")]
        public Int32 swapAbilityId { get; set; }
        [ProtoMember(3)]
        public Single delay { get; set; }
        [ProtoMember(4)]
        public DataDrivenAbilityTargeterFloatValue swapDuration { get; set; }
    }
}
