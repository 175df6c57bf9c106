/*
 * Tests the stat and damage formulas. Unit stats scale by level and affiliation, and damage comes
 * from weapon abilities. Bonuses are gathered from equipped items and aura abilities, and
 * player-unit stats are summed over looted items. Stat entries and ability modifiers combine add,
 * percentage and constant values. The numbers rest on the TestData unit: base health 100, speed 3,
 * affiliation health scalar 0.5 and multiplier 1, damage scalar 2.
 */
using System;
using System.Collections.Generic;
using TorlaNex.RocketBoy.Contracts;
using TorlaNex.RocketBoy.Contracts.AbilitySystem;
using Xunit;

public class UnitStatsAndDamageTests
{
    /// <summary>
    /// Builds an ability whose single modifier gives a constant normal damage of the given value.
    /// </summary>
    static DataDrivenAbility Ability(int id, DataDrivenAbilityBehavior behaviors, float damage)
    {
        var modifier = new DataDrivenAbilityModifier();
        modifier.properties.Add(new DataDrivenAbilityModifierProperty { type = UnitStatType.STAT_DAMAGE_NORMAL, applyType = StatApplyType.CONSTANT, value = damage });
        var ability = new DataDrivenAbility { id = id, behaviors = behaviors };
        ability.modifiers.Add(modifier);
        return ability;
    }

    [Fact]
    public void UnitStatsAndDamageScaleWithLevelAndAffiliation()
    {
        var meta = TestData.Meta();
        var unit = meta.units[TestData.UnitId];
        meta.abilityData[1] = Ability(1, DataDrivenAbilityBehavior.BEHAVIOR_WEAPON, 10f);
        // The swappable weapon gives 100 and the aura 1000, so each result shows which abilities a
        // formula counts.
        meta.abilityData[2] = Ability(2, DataDrivenAbilityBehavior.BEHAVIOR_WEAPON | DataDrivenAbilityBehavior.BEHAVIOR_SWAPPABLE, 100f);
        meta.abilityData[3] = Ability(3, DataDrivenAbilityBehavior.BEHAVIOR_AURA, 1000f);
        // Only the aura ability carries a synergy multiplier, of 1.5.
        meta.abilityData[3].specialData.Add(new DataDrivenAbilitySpecialData { type = DataDrivenAbilitySpecialDataType.SYNERGY_MULTIPLIER, value = 1.5f });
        unit.abilities.AddRange(new[] { 1, 2, 3 });
        var account = PlayerData.GenerateDefaultAccount();
        var item = new LootedItem { id = Guid.NewGuid() };
        item.stats.Add(TestData.Stat(UnitStatType.STAT_DAMAGE_NORMAL, (StatApplyType.ADD, 5f)));
        item.stats.Add(TestData.Stat(UnitStatType.STAT_DAMAGE_NORMAL, (StatApplyType.ADD, 50f)));
        account.inventory[item.id] = item;
        // The second item id has no inventory entry, and the bonus sum still succeeds.
        var playerUnit = new PlayerUnitData { unitId = TestData.UnitId, items = { item.id, Guid.NewGuid() } };

        // Base health 100 at level 2, affiliation scalar 0.5 and multiplier 1: 200 + 400 x 0.5.
        Assert.Equal(400f, StatFunctions.GetUnitStatValue(UnitStatType.STAT_BASE_HEALTH, 2, unit, meta.globals));
        // The formula gives the same 400 when called directly with base 100, level 2, scalar 0.5
        // and multiplier 1.
        Assert.Equal(400, StatFormulas.ScaleHealth(100, 2, 0.5f, 1));
        // Only the plain weapon's 10 counts: 10 x level 3 x affiliation scalar 2.
        Assert.Equal(60, StatFunctions.GetUnitInherentDamage(3, meta, unit));
        // The first damage stat of the item, and the aura ability.
        Assert.Equal(1005f, StatFunctions.GetUnitStatBonuses(UnitStatType.STAT_DAMAGE_NORMAL, meta, playerUnit, account));
        // 10.7 is cut to 10 before scaling, giving 10 × 3 × 2 = 60 rather than 64.
        Assert.Equal(60, StatFunctions.GetScaledDamage(10.7f, 3, meta, unit));
        // The aura's synergy multiplier 1.5 lifts 60 to 90; the plain weapon has none, so its
        // result stays 60.
        Assert.Equal(90, StatFunctions.GetScaledSynergyDamage(10f, 3, meta, unit, meta.abilityData[3]));
        Assert.Equal(60, StatFunctions.GetScaledSynergyDamage(10f, 3, meta, unit, meta.abilityData[1]));
        // 12.9 comes back as 12 for this item.
        Assert.Equal(12, StatFunctions.GetScaledItemAbilityDamage(12.9f, item, meta));
        // −10 × 1.05 is −10.5, which comes out as −11, the next integer down.
        Assert.Equal(-11, StatFormulas.ScaleDamage(-10, 1, 1.05f));
        // For the same inputs, item ability damage matches plain damage scaling.
        Assert.Equal(StatFormulas.ScaleDamage(7, 3, 1.5f), StatFormulas.ScaleItemAbilityDamage(7, 3, 1.5f));
    }

    [Fact]
    public void PlayerUnitPercentagesScaleOnlyTheSummedAddsAndBaseSpeedComesAfter()
    {
        var meta = TestData.Meta();
        // Base move speed 5 is added to speed after the item percentage is applied.
        meta.globals.globalBaseMoveSpeed = 5f;
        var boots = new LootedItem();
        boots.stats.Add(TestData.Stat(UnitStatType.STAT_SPEED, (StatApplyType.ADD, 2f), (StatApplyType.PERCENTAGE, 0.5f)));
        var belt = new LootedItem();
        belt.stats.Add(TestData.Stat(UnitStatType.STAT_SPEED, (StatApplyType.ADD, 4f)));
        // The belt's health percentage has no health adds beside it.
        belt.stats.Add(TestData.Stat(UnitStatType.STAT_BASE_HEALTH, (StatApplyType.PERCENTAGE, 0.25f)));
        var items = new List<LootedItem> { boots, belt };

        // (2 + 4) x 1.5, then base move speed 5 and the unit's own 3.
        Assert.Equal(17f, StatFunctions.GetPlayerUnitStatValue(UnitStatType.STAT_SPEED, TestData.UnitId, meta, items));
        // A percentage with no adds stands as the value, then the unit's 100 is added.
        Assert.Equal(100.25f, StatFunctions.GetPlayerUnitStatValue(UnitStatType.STAT_BASE_HEALTH, TestData.UnitId, meta, items));
        // Unknown unit id 99 contributes no base stat, leaving only the item value 0.25.
        Assert.Equal(0.25f, StatFunctions.GetPlayerUnitStatValue(UnitStatType.STAT_BASE_HEALTH, 99, meta, items));
    }

    [Fact]
    public void UnitSpeedAddsTheWholePartOfTheBaseMoveSpeed()
    {
        var meta = TestData.Meta();
        // Base move speed is 5.5; its whole part, 5, is added to the unit's 3 to give 8.
        meta.globals.globalBaseMoveSpeed = 5.5f;

        Assert.Equal(8f, StatFunctions.GetUnitStatValue(UnitStatType.STAT_SPEED, 1, meta.units[TestData.UnitId], meta.globals));
    }

    [Fact]
    public void StatValuesCountAddsAndPercentagesOnly()
    {
        // Constants are left out of a stat's value: the adds 10 + 5 = 15, scaled by 1.2, give 18.
        var stat = TestData.Stat(UnitStatType.STAT_SPEED, (StatApplyType.ADD, 10f), (StatApplyType.ADD, 5f), (StatApplyType.PERCENTAGE, 0.2f), (StatApplyType.CONSTANT, 100f));
        var modifier = new DataDrivenAbilityModifier();
        foreach (var (type, value) in new[] { (StatApplyType.CONSTANT, 10f), (StatApplyType.CONSTANT, 5f), (StatApplyType.PERCENTAGE, 0.2f), (StatApplyType.PERCENTAGE, 0.1f), (StatApplyType.ADD, 100f) })
            modifier.properties.Add(new DataDrivenAbilityModifierProperty { type = UnitStatType.STAT_SPEED, applyType = type, value = value });
        var ability = new DataDrivenAbility();
        ability.modifiers.Add(modifier);
        // The same modifier is added twice, so it is counted twice.
        ability.modifiers.Add(modifier);

        Assert.Equal(18f, stat.value, 3);
        Assert.Equal(15f, stat.addValue);
        Assert.Equal(0.2f, stat.multValue);
        // Only the first entry for the stat counts: the plain 15 add, not the second entry's 18.
        Assert.Equal(15f, StatFunctions.GetItemStatValue(UnitStatType.STAT_SPEED, new LootedItem { stats = { TestData.Stat(UnitStatType.STAT_SPEED, (StatApplyType.ADD, 15f)), stat } }));
        Assert.Equal(0f, StatFunctions.GetItemStatValue(UnitStatType.STAT_DAMAGE_NORMAL, new LootedItem { stats = { stat } }));
        // Modifier constants scale by the modifier's own percentages: 15 + 15 x 0.3.
        Assert.Equal(19.5f, StatFunctions.GetAbilityModifierStatValue(UnitStatType.STAT_SPEED, modifier), 3);
        // Two copies of the modifier each give 19.5, for 39 in all.
        Assert.Equal(39f, StatFunctions.GetAbilityStatValue(UnitStatType.STAT_SPEED, ability), 3);
    }
}
