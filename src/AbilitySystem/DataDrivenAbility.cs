/*
 * Describes one ability as a protobuf-net contract: its id and name, behaviours, UI template,
 * default targeter, unit action, cooldown and AI tuning numbers, plus lists of eligibility
 * requirements, event callbacks, modifiers, synergies, special data and perks. The constructor
 * fills every list, so a newly built instance holds no null list, and it sets vfxPrefabOverride to
 * -1. GetPerkCooldown hands the stored cooldown, the ability's own perks and the caller's slot map
 * to StatFunctions.GetPerkValue.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbility
    {
        /// <summary>
        /// Events match only when == holds between them, so the comparer adds no looser notion of
        /// equality.
        /// </summary>
        [NonSerialized]
        static Func<DataDrivenAbilityEvent, DataDrivenAbilityEvent, bool> Comparer = (x, y) => { return x == y; };
        /// <summary>
        /// The hash is the event cast to int, which agrees with Comparer: equal events give equal
        /// hashes.
        /// </summary>
        [NonSerialized]
        static Func<DataDrivenAbilityEvent, int> Hash = (x) => { return (int)x; };
        /// <summary>
        /// Built once from the two delegates above and shared statically; it can be given to
        /// dictionaries or hash sets keyed by DataDrivenAbilityEvent.
        /// </summary>
        [NonSerialized]
        public static IEqualityComparer<DataDrivenAbilityEvent> EventComparer = Comparers.Create(Comparer, Hash);
        /// <summary>
        /// Member numbers 1 to 17 are the wire tags; renumbering or reusing one makes previously
        /// serialized abilities load into the wrong property.
        /// </summary>
        [ProtoMember(1)]
        public int id { get; set; }
        [ProtoMember(2)]
        public string name { get; set; }
        [ProtoMember(3)]
        public DataDrivenAbilityBehavior behaviors { get; set; }
        [ProtoMember(4)]
        public DataDrivenUnitAbilityUITemplate userInterfaceTemplate { get; set; }

        [ProtoMember(5)]
        [ReflectionHeader("For AI, this targeter should represent the desired agro shape")]
        public DataDrivenAbilityTargeter defaultTargeter { get; set; }

        [ProtoMember(6)]
        public DataDrivenAbilityUnitAction unitAction { get; set; }
        
        [ProtoMember(7)]
        public float abilityCooldown { get; set; }
        [ProtoMember(8)]
        public bool autoTargetedAbility { get; set; }
        [ProtoMember(9)]
        public int priorityOffset { get; set; }
        [ProtoMember(10)]
        public float agroDistanceOffset { get; set; }
        [ProtoMember(11)]
        public int vfxPrefabOverride { get; set; }
        [ProtoMember(12)]
        public List<DataDrivenAbilityEligibility> eligibilityRequirements { get; set; }

        [ProtoMember(13)]
        public List<DataDrivenAbilityActionCallback> callbacks { get; set; }

        [ProtoMember(14)]
        public List<DataDrivenAbilityModifier> modifiers { get; set; }

        [ProtoMember(15)]
        public List<DataDrivenAbilitySynergy> synergyAbilities { get; set; }

        [ProtoMember(16)]
        public List<DataDrivenAbilitySpecialData> specialData { get; set; }

        [ProtoMember(17)]
        public List<DataDrivenAbilityPerk> abilityPerks { get; set; }

        public DataDrivenAbility()
        {
            // Starts at -1 rather than 0, so an ability built here can be told apart from one
            // whose override was set to 0.
            this.vfxPrefabOverride = -1;
            this.modifiers = new List<DataDrivenAbilityModifier>();
            this.callbacks = new List<DataDrivenAbilityActionCallback>();
            this.synergyAbilities = new List<DataDrivenAbilitySynergy>();
            this.specialData = new List<DataDrivenAbilitySpecialData>();
            this.eligibilityRequirements = new List<DataDrivenAbilityEligibility>();
            this.abilityPerks = new List<DataDrivenAbilityPerk>();
        }
        
        public override string ToString()
        {
            return string.Format("{0}: {1}", this.id, this.name);
        }

        /// <summary>
        /// The perks map has one int per AbilityPerkSlot; abilityCooldown is the base, adjusted
        /// through the Cooldown perk type and this ability's abilityPerks.
        /// </summary>
        public float GetPerkCooldown(Dictionary<AbilityPerkSlot, int> perks)
        {
            return StatFunctions.GetPerkValue(this.abilityCooldown, AbilityPerkType.Cooldown, this.abilityPerks, perks);
        }
    }
}
