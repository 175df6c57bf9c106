/*
 * Counterpart of the apply-modifier action: a modifier name and a targeter choosing what to remove
 * it from.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionRemoveModifier : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public DataDrivenAbilityTargeter target { get; set; }
        [ProtoMember(2)]
        public string modifierName { get; set; }
    }
}
