/*
 * One stat change inside a modifier: which unit stat, how it is applied, a base value that grows
 * with strength level, and per-property perks and requirements. GetPerkValue first builds the
 * level-scaled value and only then hands it to StatFunctions under the Value perk type, so perks
 * act on the already scaled number.
 */
using System.Collections.Generic;
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityModifierProperty
    {
        [ProtoMember(1)]
        public UnitStatType type { get; set; }
        [ProtoMember(2)]
        public StatApplyType applyType { get; set; }
        [ProtoMember(3)]
        public float value { get; set; }
        [ProtoMember(4)]
        public float strengthIncrease { get; set; }
        [ProtoMember(5)]
        public int strengthenStartLevel { get; set; }
        [ProtoMember(6)]
        public List<DataDrivenAbilityPerk> propertyAbilityPerks { get; set; }
        [ProtoMember(7)]
        public List<DataDrivenAbilityRequirement> requirements { get; set; }

        public DataDrivenAbilityModifierProperty()
        {
            propertyAbilityPerks = new List<DataDrivenAbilityPerk>();
            requirements = new List<DataDrivenAbilityRequirement>();
        }
        
        public float GetPerkValue(Dictionary<AbilityPerkSlot, int> perks, int strengthLevel)
        {
            // Levels at or below strengthenStartLevel give 0 extra steps: with value 10,
            // strengthIncrease 2 and start level 3, level 5 yields 10 + 2*2 = 14 and level 1
            // yields 10.
            var strength = Math.Max(0, strengthLevel - this.strengthenStartLevel);
            return StatFunctions.GetPerkValue(this.value + (this.strengthIncrease * strength), AbilityPerkType.Value, this.propertyAbilityPerks, perks);
        }
    }
}
