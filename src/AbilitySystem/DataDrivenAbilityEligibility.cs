/*
 * Serializable eligibility rule that holds a condition, a comparison operation and a threshold
 * read as the given apply type, plus flags for resetting on use and for sharing tracking across
 * abilities.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityEligibility
    {
        [ProtoMember(1)]
        public DataDrivenAbilityEligibleCondition condition { get; set; } 
        [ProtoMember(2)]
        public StatApplyType valueType { get; set; } 
        [ProtoMember(3)]
        public DataDrivenAbilityEligibleOperation operation { get; set; } 
        [ProtoMember(4)]
        public Single value { get; set; }
        [ProtoMember(5)]
        public Boolean resetOnUse { get; set; }
        [ProtoMember(6)]
        public Boolean abilitiesShareTracking { get; set; }
    }
}
