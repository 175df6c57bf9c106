/*
 * Checks how a CharacterLootedItem builds its stats from tier data, leveling data and perks as its
 * strength rises. CreateBaseStats followed by RefreshStats produces the stat rows.
 * IncreaseStrengthLevel is capped by the itemStrengthenLevels entry for the item's rarity and
 * rescales the rows, and IncreaseRarity is capped by maxItemRarity. The template values in
 * itemBaseStats stay the same while the rows change.
 */
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class CharacterItemsTests
{
    /// <summary>
    /// Damage 10 from the start, health 50 from strength 2, damage +2 a strength level from 1,
    /// speed +1 from an activated perk and health +99 from one that is not.
    /// </summary>
    static CharacterLootedItem Blaster()
    {
        var item = new CharacterLootedItem { rarity = ItemRarity.Tier0 };
        item.itemBaseStats.Add(new ItemTierLevelingData { baseStat = TestData.Stat(UnitStatType.STAT_DAMAGE_NORMAL, (StatApplyType.ADD, 10f)) });
        item.itemBaseStats.Add(new ItemTierLevelingData { requiredStrength = 2, baseStat = TestData.Stat(UnitStatType.STAT_BASE_HEALTH, (StatApplyType.ADD, 50f)) });
        item.itemLevelingInfo.Add(new ItemStatLevelingData { stat = UnitStatType.STAT_DAMAGE_NORMAL, applyType = StatApplyType.ADD, startingStrength = 1, increasePerLevel = 2f });
        item.availablePerks.Add(new ItemPerk { activated = true, bonusStats = { new ItemTierLevelingData { baseStat = TestData.Stat(UnitStatType.STAT_SPEED, (StatApplyType.ADD, 1f)) } } });
        item.availablePerks.Add(new ItemPerk { bonusStats = { new ItemTierLevelingData { baseStat = TestData.Stat(UnitStatType.STAT_BASE_HEALTH, (StatApplyType.ADD, 99f)) } } });
        return item;
    }

    [Fact]
    public void StrengthUnlocksAndScalesTheTierStats()
    {
        var meta = TestData.Meta();
        // Tier0 items may reach strength 3.
        meta.globals.itemStrengthenLevels[ItemRarity.Tier0] = 3;
        var item = Blaster();

        item.CreateBaseStats(meta, null);
        item.RefreshStats(meta.globals);
        // Health needs strength 2 and the second perk is not activated, so at strength 0 only the
        // damage and speed rows exist, in that order.
        Assert.Equal(new[] { UnitStatType.STAT_DAMAGE_NORMAL, UnitStatType.STAT_SPEED }, item.stats.ConvertAll(s => s.stat));
        Assert.Equal(10f, StatFunctions.GetItemStatValue(UnitStatType.STAT_DAMAGE_NORMAL, item));
        Assert.Equal(1f, StatFunctions.GetItemStatValue(UnitStatType.STAT_SPEED, item));

        // Four increases against a cap of 3 show that the extra call does nothing.
        for (int i = 0; i < 4; i++)
            item.IncreaseStrengthLevel(meta.globals);
        Assert.Equal(3, item.strengthLevel);
        // Strength 3 adds one 2 for each level from 1: 10 + 2 + 2.
        Assert.Equal(14f, StatFunctions.GetItemStatValue(UnitStatType.STAT_DAMAGE_NORMAL, item));
        Assert.Equal(50f, StatFunctions.GetItemStatValue(UnitStatType.STAT_BASE_HEALTH, item));
        // The template stat keeps its 10; scaling writes only to the item's rows.
        Assert.Equal(10f, item.itemBaseStats[0].baseStat.value);

        var scaled = new LootedItemStat { stat = UnitStatType.STAT_DAMAGE_NORMAL };
        // ScaleStat fills in only the leveling increase, 2 for each of the two levels past 1,
        // without the tier base.
        item.ScaleStat(scaled, meta.globals);
        Assert.Equal(4f, scaled.value);
    }

    [Fact]
    public void BonusesAboveTheStrengthLevelAddNothingToARowThatExists()
    {
        var meta = TestData.Meta();
        // The cap is 2 here, so two increases reach strength 2.
        meta.globals.itemStrengthenLevels[ItemRarity.Tier0] = 2;
        var item = Blaster();
        // Leveling data makes the health row from strength 0, before its tier 50 unlocks at 2.
        item.itemLevelingInfo.Add(new ItemStatLevelingData { stat = UnitStatType.STAT_BASE_HEALTH, applyType = StatApplyType.ADD, increasePerLevel = 1f });
        // The activated perk's damage +5 unlocks at 2; the damage row is there from the tier data.
        item.availablePerks[0].bonusStats.Add(new ItemTierLevelingData { requiredStrength = 2, baseStat = TestData.Stat(UnitStatType.STAT_DAMAGE_NORMAL, (StatApplyType.ADD, 5f)) });

        item.CreateBaseStats(meta, null);
        item.RefreshStats(meta.globals);
        Assert.Equal(10f, StatFunctions.GetItemStatValue(UnitStatType.STAT_DAMAGE_NORMAL, item));
        // The health row exists from the leveling data but holds 0 at strength 0, before the
        // tier's 50 unlocks.
        Assert.Equal(0f, StatFunctions.GetItemStatValue(UnitStatType.STAT_BASE_HEALTH, item));

        item.IncreaseStrengthLevel(meta.globals);
        item.IncreaseStrengthLevel(meta.globals);
        // 10 + 2 from strength 1 + the perk's 5, and 50 + 1 for each of two levels.
        Assert.Equal(17f, StatFunctions.GetItemStatValue(UnitStatType.STAT_DAMAGE_NORMAL, item));
        Assert.Equal(52f, StatFunctions.GetItemStatValue(UnitStatType.STAT_BASE_HEALTH, item));
    }

    [Fact]
    public void RarityMissingFromTheStrengthenLevelsCannotBeStrengthened()
    {
        var meta = TestData.Meta();
        var item = Blaster();

        // With no cap entry for Tier0 in the test globals, the call leaves strength at 0.
        item.IncreaseStrengthLevel(meta.globals);

        Assert.Equal(0, item.strengthLevel);
    }

    [Fact]
    public void CharacterItemRarityRisesUpToTheMaximum()
    {
        var meta = TestData.Meta();
        meta.globals.maxItemRarity = ItemRarity.Tier1;
        var item = Blaster();

        // The second call would pass maxItemRarity Tier1, so the rarity stays there.
        item.IncreaseRarity(meta);
        item.IncreaseRarity(meta);

        Assert.Equal(ItemRarity.Tier1, item.rarity);
        // CreateBaseStats was never called, yet damage reads 10, so raising the rarity leaves rows
        // built from the tier data.
        Assert.Equal(10f, StatFunctions.GetItemStatValue(UnitStatType.STAT_DAMAGE_NORMAL, item));
    }
}
