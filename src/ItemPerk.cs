using ProtoBuf;
using System;
using System.Collections.Generic;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class ItemPerk
    {
        [ProtoMember(1)]
        public AbilityPerkSlot perkSlot { get; set; }

        /// <summary>
        /// Stores ability ids as ints.
        /// </summary>
        [ProtoMember(2)]
        [ReflectionSearchableMeta("abilityData")]
        public List<int> additionalAbilities { get; set; }

        /// <summary>
        /// Only activated perks add bonus stats in CharacterLootedItem.
        /// </summary>
        [ProtoMember(3)]
        [HideInEditor]
        public bool activated { get; set; }

        /// <summary>
        /// The requiredStrength of each entry gates whether its stat row is created and its values
        /// are added.
        /// </summary>
        [ProtoMember(4)]
        public List<ItemTierLevelingData> bonusStats { get; set; }

        public ItemPerk()
        {
            additionalAbilities = new List<int>();
            bonusStats = new List<ItemTierLevelingData>();
        }
    }
}
