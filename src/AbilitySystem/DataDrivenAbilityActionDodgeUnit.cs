/*
 * Serializable dodge action with a direction, speed, distance and perk list; GetPerkValue passes
 * distance through the shared perk formula, using Value-type perks only.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionDodgeUnit : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public UnitDirection direction { get; set; }
        [ProtoMember(2)]
        public Single speed { get; set; }
        [ProtoMember(3)]
        public Single distance { get; set; }
        [ProtoMember(4)]
        public List<DataDrivenAbilityPerk> dodgePerks { get; set; }

        public DataDrivenAbilityActionDodgeUnit()
        {
            // Starting empty keeps dodgePerks non-null, so the perk loop in
            // StatFunctions.GetPerkValue can read it on a fresh instance.
            this.dodgePerks = new List<DataDrivenAbilityPerk>();
        }

        public Single GetPerkValue(Dictionary<AbilityPerkSlot, Int32> perks)
        {
            // For example, distance 4 with a Value perk of constant 1 slotted twice and a
            // percentage perk of 0.25 slotted once gives 4+2=6, then 6+6*0.25=7.5; null perks
            // returns 4 unchanged.
            return StatFunctions.GetPerkValue(this.distance, AbilityPerkType.Value, this.dodgePerks, perks);
        }
    }
}
