/*
 * Checks one requirement against the equipped item that grants an ability. The first item whose
 * abilityId matches decides the result: level, strength and rarity must be at or above
 * requirementValue, and the perk checks read requirementValue as a slot.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityRequirement
    {
        [ProtoMember(1)]
        public AbilityRequirement requirement { get; set; }
        [ProtoMember(2)]
        public Int32 requirementValue { get; set; }

        public Boolean MeetsRequirement(DataDrivenAbility ability, List<LootedItem> equippedItems)
        {
            LootedItem item = equippedItems.Find(q => q.abilityId == ability.id);
            // With no matching item every requirement fails, PerkSlotNotActivated included.
            if (item == null)
                return false;

            switch (requirement)
            {
                case AbilityRequirement.ItemLevel:
                    return item.level >= requirementValue;
                case AbilityRequirement.ItemStrength:
                    return item.strengthLevel >= requirementValue;
                case AbilityRequirement.ItemRarity:
                    return (Int32)item.rarity >= requirementValue;
                case AbilityRequirement.PerkSlotActivated:
                    // Only character items carry perks, so other items fail here; requirementValue
                    // 2 looks for the slot whose enum value is 2.
                    var charItem = item as CharacterLootedItem;
                    if (charItem == null)
                        return false;
                    AbilityPerkSlot slot = (AbilityPerkSlot)requirementValue;
                    var perk = charItem.availablePerks.Find(q => q.perkSlot == slot);
                    if (perk != null && perk.activated == true)
                        return true;
                    return false;
                case AbilityRequirement.PerkSlotNotActivated:
                    // Mirror of the previous case: non-character items and slots that are missing
                    // or inactive pass.
                    var charItem2 = item as CharacterLootedItem;
                    if (charItem2 == null)
                        return true;
                    AbilityPerkSlot slot2 = (AbilityPerkSlot)requirementValue;
                    var perk2 = charItem2.availablePerks.Find(q => q.perkSlot == slot2);
                    if (perk2 != null && perk2.activated == true)
                        return false;
                    return true;
            }

            // Requirement kinds without a case fail.
            return false;
        }
    }
}
