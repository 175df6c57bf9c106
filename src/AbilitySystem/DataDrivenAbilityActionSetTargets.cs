/*
 * Serializable targeting action that holds a targeter, VFX event settings, a hit cap and perks;
 * GetTargetCount turns one stored count into a perk-adjusted whole number.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionSetTargets : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public DataDrivenAbilityTargeter targeter { get; set; }
        [ProtoMember(2)]
        public Boolean fireVfxEvent { get; set; }
        [ProtoMember(3)]
        public Int32 minVfxEventCount { get; set; }
        [ProtoMember(4)]
        public Single vfxDelay { get; set; }
        [ProtoMember(5)]
        public Int32 maxTargetHitCount { get; set; }
        [ProtoMember(6)]
        public List<DataDrivenAbilityPerk> perks { get; set; }

        public DataDrivenAbilityActionSetTargets()
        {
            this.perks = new List<DataDrivenAbilityPerk>();
        }

        public Int32 GetTargetCount(Dictionary<AbilityPerkSlot, Int32> unitPerks)
        {
            // The base is minVfxEventCount, adjusted by MaxTargets perks and truncated toward
            // zero: base 2 with constant 1 slotted twice and 0.5 percentage slotted once gives
            // 2+2=4, then 4+4*0.5=6.
            return (Int32)StatFunctions.GetPerkValue(this.minVfxEventCount, AbilityPerkType.MaxTargets, this.perks, unitPerks);
        }
    }
}
