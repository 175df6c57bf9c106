/*
 * Checks how ability perks change ability values, and how ability requirements read the equipped
 * item. Perks map each slot to how many times it is slotted, and each perk applies once per count.
 * A CONSTANT perk adds its value; a PERCENTAGE perk scales by one plus value times count. Float
 * values read their mode first and add the size perk afterwards. Requirements find the equipped
 * item whose abilityId matches the ability and treat their values as lower bounds.
 */
using System.Collections.Generic;
using TorlaNex.RocketBoy.Contracts;
using TorlaNex.RocketBoy.Contracts.AbilitySystem;
using Xunit;

public class AbilityPerksAndRequirementsTests
{
    // Slot 0 is slotted twice, slot 1 once.
    static readonly Dictionary<AbilityPerkSlot, int> Perks = new Dictionary<AbilityPerkSlot, int> { { AbilityPerkSlot.PerkSlot_0, 2 }, { AbilityPerkSlot.PerkSlot_1, 1 } };

    /// <summary>
    /// Builds one perk; its slot selects its count in Perks.
    /// </summary>
    static DataDrivenAbilityPerk Perk(AbilityPerkSlot slot, AbilityPerkType type, StatApplyType applyType, float value)
    {
        return new DataDrivenAbilityPerk { slot = slot, type = type, applyType = applyType, value = value };
    }

    [Fact]
    public void PerksChangeEachAbilityValue()
    {
        var ability = new DataDrivenAbility { abilityCooldown = 10f, abilityPerks = { Perk(AbilityPerkSlot.PerkSlot_0, AbilityPerkType.Cooldown, StatApplyType.CONSTANT, 2f), Perk(AbilityPerkSlot.PerkSlot_1, AbilityPerkType.Cooldown, StatApplyType.PERCENTAGE, 0.5f) } };
        var modifier = new DataDrivenAbilityModifier { duration = 4f, modifierAbilityPerks = { Perk(AbilityPerkSlot.PerkSlot_0, AbilityPerkType.Duration, StatApplyType.CONSTANT, 1f) } };
        var property = new DataDrivenAbilityModifierProperty { value = 10f, strengthIncrease = 1.5f, strengthenStartLevel = 3, propertyAbilityPerks = { Perk(AbilityPerkSlot.PerkSlot_1, AbilityPerkType.Value, StatApplyType.CONSTANT, 1f) } };
        var targeter = new DataDrivenAbilityTargeter { maxTargets = 2, targeterAbilityPerks = { Perk(AbilityPerkSlot.PerkSlot_1, AbilityPerkType.MaxTargets, StatApplyType.PERCENTAGE, 0.45f), Perk(AbilityPerkSlot.PerkSlot_1, AbilityPerkType.RehitChance, StatApplyType.CONSTANT, 25f) } };
        var dodge = new DataDrivenAbilityActionDodgeUnit { distance = 3f, dodgePerks = { Perk(AbilityPerkSlot.PerkSlot_0, AbilityPerkType.Value, StatApplyType.PERCENTAGE, 0.5f) } };
        var setTargets = new DataDrivenAbilityActionSetTargets { minVfxEventCount = 2, maxTargetHitCount = 9, perks = { Perk(AbilityPerkSlot.PerkSlot_0, AbilityPerkType.MaxTargets, StatApplyType.CONSTANT, 1f) } };

        // 10 + 2 x 2, then that 14 x 1.5.
        Assert.Equal(21f, ability.GetPerkCooldown(Perks));
        // Null perks leave the base cooldown unchanged.
        Assert.Equal(10f, ability.GetPerkCooldown(null));
        // Duration 4 plus the slot-0 constant 1, taken twice, gives 6.
        Assert.Equal(6f, modifier.GetPerkDuration(Perks));
        // Strength 2 past the start level adds 3, then the Value perk 1.
        Assert.Equal(14f, property.GetPerkValue(Perks, 5));
        // Level 1 is below strengthenStartLevel 3, so there is no strength increase: 10 plus the
        // perk's 1.
        Assert.Equal(11f, property.GetPerkValue(Perks, 1));
        // 2 x 1.45 = 2.9, truncated.
        Assert.Equal(2, targeter.GetPerkMaxTargets(Perks));
        // No base rehit chance is set, so the result is the slot-1 constant 25, taken once.
        Assert.Equal(25, targeter.GetPerkRehitChance(Perks));
        // Distance 3 scaled by 1 + 0.5 x 2 for the twice-slotted perk gives 6.
        Assert.Equal(6f, dodge.GetPerkValue(Perks));
        // The count builds on minVfxEventCount 2, not on maxTargetHitCount 9: 2 + 1 x 2 = 4.
        Assert.Equal(4, setTargets.GetTargetCount(Perks));
    }

    [Fact]
    public void FloatValueReadsItsModeThenTheSizePerk()
    {
        var sizePerk = Perk(AbilityPerkSlot.PerkSlot_1, AbilityPerkType.Size, StatApplyType.CONSTANT, 1f);
        var curve = new DataDrivenAbilityCurve();
        DataDrivenAbilityTargeterFloatValue Value(DataDrivenAbilityTargeterFloatValueMode mode) =>
            new DataDrivenAbilityTargeterFloatValue { mode = mode, minValue = 3f, maxValue = 3f, curve = curve, valueAbilityPerks = { sizePerk } };

        // Min and max are both 3, so the random range is fixed at 3; the size perk adds 1.
        Assert.Equal(4f, Value(DataDrivenAbilityTargeterFloatValueMode.CONSTANT).GetValue(null, Perks));
        Assert.Equal(4f, Value(DataDrivenAbilityTargeterFloatValueMode.RANDOM_RANGE).GetValue(null, Perks));
        // The evaluator gives 7 for this curve and the perk makes it 8. The other modes never call
        // the evaluator, so null is fine for them.
        Assert.Equal(8f, Value(DataDrivenAbilityTargeterFloatValueMode.CURVE).GetValue(c => c == curve ? 7f : 0f, Perks));
        // An unknown mode gives 0, and the size perk is not added to it.
        Assert.Equal(0f, Value((DataDrivenAbilityTargeterFloatValueMode)99).GetValue(null, Perks));
    }

    [Fact]
    public void RequirementsReadTheEquippedItemOfTheAbility()
    {
        var ability = new DataDrivenAbility { id = 5 };
        var item = new CharacterLootedItem { abilityId = 5, level = 3, strengthLevel = 2, rarity = ItemRarity.Tier2 };
        item.availablePerks.Add(new ItemPerk { perkSlot = AbilityPerkSlot.PerkSlot_0, activated = true });
        item.availablePerks.Add(new ItemPerk { perkSlot = AbilityPerkSlot.PerkSlot_1 });
        // The first item has another abilityId and level 99, so a pass shows the item is chosen by
        // abilityId.
        var equipped = new List<LootedItem> { new LootedItem { abilityId = 4, level = 99 }, item };
        bool Meets(AbilityRequirement requirement, int value, List<LootedItem> items) =>
            new DataDrivenAbilityRequirement { requirement = requirement, requirementValue = value }.MeetsRequirement(ability, items);

        // Level 3 meets a requirement of 3 but not 4.
        Assert.True(Meets(AbilityRequirement.ItemLevel, 3, equipped));
        Assert.False(Meets(AbilityRequirement.ItemLevel, 4, equipped));
        Assert.True(Meets(AbilityRequirement.ItemStrength, 2, equipped));
        Assert.False(Meets(AbilityRequirement.ItemStrength, 3, equipped));
        // Rarity is compared by its number: Tier2 against 2 and against 3.
        Assert.True(Meets(AbilityRequirement.ItemRarity, 2, equipped));
        Assert.False(Meets(AbilityRequirement.ItemRarity, 3, equipped));
        // The requirement value is the perk slot number; slot 0 is activated and slot 1 is not.
        Assert.True(Meets(AbilityRequirement.PerkSlotActivated, 0, equipped));
        Assert.False(Meets(AbilityRequirement.PerkSlotActivated, 1, equipped));
        Assert.False(Meets(AbilityRequirement.PerkSlotNotActivated, 0, equipped));
        Assert.True(Meets(AbilityRequirement.PerkSlotNotActivated, 1, equipped));
        // With no item for the ability, every requirement fails, even level 0.
        Assert.False(Meets(AbilityRequirement.ItemLevel, 0, new List<LootedItem> { equipped[0] }));
        var plain = new List<LootedItem> { new LootedItem { abilityId = 5 } };
        // A plain LootedItem has no perks, so no slot counts as activated.
        Assert.False(Meets(AbilityRequirement.PerkSlotActivated, 0, plain));
        Assert.True(Meets(AbilityRequirement.PerkSlotNotActivated, 0, plain));
        // An unknown requirement never passes.
        Assert.False(Meets((AbilityRequirement)99, 0, equipped));
    }
}
