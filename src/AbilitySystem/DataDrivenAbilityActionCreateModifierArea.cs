/*
 * Serializable ability action for a timed area that holds a tick rate, a duration and the
 * apply-modifier action it carries; each member number must stay fixed so stored data reads back.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionCreateModifierArea : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public Single tickRate { get; set; }
        [ProtoMember(2)]
        public Single duration { get; set; } 
        [ProtoMember(4)]
        public DataDrivenAbilityActionApplyModifier applyAction { get; set; }
    }
}
