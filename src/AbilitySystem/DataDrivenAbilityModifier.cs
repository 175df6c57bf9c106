/*
 * A named modifier with a duration, a tick rate, a list of stat properties and its own perk list;
 * the constructor starts both lists empty. GetPerkDuration passes duration through the Duration
 * perk type with modifierAbilityPerks and the caller's slot map, in the same way DataDrivenAbility
 * adjusts its cooldown.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityModifier
    {
        [ProtoMember(1)]
        public string name { get; set; }
        [ProtoMember(2)]
        public float duration { get; set; }
        [ProtoMember(3)]
        public float tickRate { get; set; }
        [ProtoMember(4)]
        public List<DataDrivenAbilityModifierProperty> properties { get; set; }
        [ProtoMember(5)]
        public List<DataDrivenAbilityPerk> modifierAbilityPerks { get; set; }

        public DataDrivenAbilityModifier()
        {
            properties = new List<DataDrivenAbilityModifierProperty>();
            modifierAbilityPerks = new List<DataDrivenAbilityPerk>();
        }

        public float GetPerkDuration(Dictionary<AbilityPerkSlot, int> perks)
        {
            return StatFunctions.GetPerkValue(this.duration, AbilityPerkType.Duration, modifierAbilityPerks, perks);
        }
    }
}
