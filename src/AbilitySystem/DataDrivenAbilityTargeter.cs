/*
 * Describes how targets are chosen: center location, team, target flag mask, sort method, target
 * cap, randomness, line of sight, lock-on, accuracy offset, minimum distance and shape. Both
 * getters turn stored numbers into perk-adjusted ones through StatFunctions with
 * targeterAbilityPerks, which the constructor starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityTargeter
    {
        [ProtoMember(1)]
        public DataDrivenAbilityTargetLocation center { get; set; }
        [ProtoMember(2)]
        public Team team { get; set; }
        [ProtoMember(3)]
        public DataDrivenAbilityTargetFlag targetMask { get; set; }
        [ProtoMember(4)]
        public DataDrivenAbilityTargeterSortMethod sortTargets { get; set; }
        [ProtoMember(5)]
        public int maxTargets { get; set; }
        [ProtoMember(6)]
        public bool randomTargets { get; set; }
        [ProtoMember(7)]
        public bool requiresLineOfSight { get; set; }
        [ProtoMember(8)]
        public bool lockOnTarget { get; set; }
        [ProtoMember(9)]
        public float lockOnDuration { get; set; }
        [ProtoMember(10)]
        public float accuracyOffset { get; set; }
        [ProtoMember(11)]
        public float minimumDistance { get; set; }
        [ProtoMember(12)]
        public DataDrivenAbilityTargeterShape targeterShape { get; set; }
        [ProtoMember(13)]
        public List<DataDrivenAbilityPerk> targeterAbilityPerks { get; set; }
        [ProtoMember(14)]
        public bool canRehitTargets { get; set; }

        public DataDrivenAbilityTargeter()
        {
            targeterAbilityPerks = new List<DataDrivenAbilityPerk>();
        }

        /// <summary>
        /// The int maxTargets goes into the float perk calculation and the result is cast back,
        /// which truncates toward zero: 3.9 becomes 3.
        /// </summary>
        public int GetPerkMaxTargets(Dictionary<AbilityPerkSlot, int> perks)
        {
            return (int)StatFunctions.GetPerkValue(this.maxTargets, AbilityPerkType.MaxTargets, this.targeterAbilityPerks, perks);
        }

        /// <summary>
        /// The base is a fixed 0, not a stored field, so the outcome rests on the RehitChance
        /// perks; the float result is truncated to int as with the target cap.
        /// </summary>
        public int GetPerkRehitChance(Dictionary<AbilityPerkSlot, int> perks)
        {
            return (int)StatFunctions.GetPerkValue(0.0f, AbilityPerkType.RehitChance, this.targeterAbilityPerks, perks);
        }
    }
}
