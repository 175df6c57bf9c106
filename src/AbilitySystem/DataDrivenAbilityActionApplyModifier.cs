/*
 * Action contract naming a modifier, by modifierName, to apply to what the target targeter
 * selects.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionApplyModifier : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public DataDrivenAbilityTargeter target { get; set; }
        [ProtoMember(2)]
        public string modifierName { get; set; }
    }
}
