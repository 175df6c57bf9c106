/*
 * Serializable perk entry. StatFunctions.GetPerkValue matches it by slot and type, chooses
 * constant or percentage by applyType, and multiplies value by the slotted count; statType is not
 * read there.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityPerk
    {
        [ProtoMember(1)]
        public AbilityPerkSlot slot { get; set; }
        [ProtoMember(2)]
        public AbilityPerkType type { get; set; }
        [ProtoMember(3)]
        public StatApplyType applyType { get; set; }
        [ProtoMember(4)]
        [ShowPropertyBool("type", ShowPropertyOp.Equals, "StatModifier")]
        public UnitStatType statType { get; set; }
        [ProtoMember(5)]
        public Single value { get; set; }
    }
}
