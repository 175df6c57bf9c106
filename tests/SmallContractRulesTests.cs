/*
 * Tests small derived values on contracts: the summed damage of an ability damage map, the
 * equality and hash rules of currency conversions, reward boosts and ability curves, the display
 * names built for stat-leveling and tier data, and when a wormhole counts as completed.
 */
using TorlaNex.RocketBoy.Contracts;
using TorlaNex.RocketBoy.Contracts.AbilitySystem;
using Xunit;

public class SmallContractRulesTests
{
    [Fact]
    public void SmallContractsComputeTheirValues()
    {
        var damage = new AbilityDamage();
        // Sums every entry whatever its stat type, so the negative health entry lowers the total:
        // 7 + (−2) = 5.
        Assert.Equal(0, damage.sumDamage);
        damage.values[UnitStatType.STAT_DAMAGE_NORMAL] = 7;
        damage.values[UnitStatType.STAT_BASE_HEALTH] = -2;
        Assert.Equal(5, damage.sumDamage);

        var conversion = new CurrencyConversionData { from = CurrencyType.PremiumSoft, to = CurrencyType.Hard, fromAmount = 1, toAmount = 2 };
        // Conversions are equal when from and to match; the amounts are ignored.
        Assert.Equal(conversion, new CurrencyConversionData { from = CurrencyType.PremiumSoft, to = CurrencyType.Hard, fromAmount = 5 });
        Assert.NotEqual(conversion, new CurrencyConversionData { from = CurrencyType.Hard, to = CurrencyType.PremiumSoft });
        Assert.Equal(7, conversion.GetHashCode());

        var boost = new RewardBoost { id = 1, name = "a", xpMultiplier = 2f, softCurrencyMultiplier = 1.5f, durationInHours = 3 };
        // Boost equality compares the multipliers and the duration and ignores id and name.
        Assert.Equal(boost, new RewardBoost { id = 2, name = "b", xpMultiplier = 2f, softCurrencyMultiplier = 1.5f, durationInHours = 3 });
        Assert.NotEqual(boost, new RewardBoost { xpMultiplier = 2f, softCurrencyMultiplier = 1.5f, durationInHours = 4 });

        var curve = new DataDrivenAbilityCurve { keyframes = { new DataDrivenAbilityCurveKeyframe { time = 1f, value = 2f, tangentMode = 5 } } };
        // 1, then doubled by time 1, then tripled by value 2.
        Assert.Equal(6, curve.GetHashCode());

        // The name is the stat, then S with the starting strength, then the per-level increase,
        // shown as 5% for a percentage of 0.05 and as the raw 3 for an add.
        Assert.Equal("STAT_SPEED S2=5%", new ItemStatLevelingData { stat = UnitStatType.STAT_SPEED, applyType = StatApplyType.PERCENTAGE, startingStrength = 2, increasePerLevel = 0.05f }.name);
        Assert.Equal("STAT_SPEED S0=3", new ItemStatLevelingData { stat = UnitStatType.STAT_SPEED, applyType = StatApplyType.ADD, increasePerLevel = 3f }.name);
        Assert.Equal("3", new ItemTierLevelingData { requiredStrength = 3 }.name);
        // Tier names show the required strength, followed by the base stat only when one is set.
        Assert.Equal("3 STAT_SPEED", new ItemTierLevelingData { requiredStrength = 3, baseStat = new LootedItemStat { stat = UnitStatType.STAT_SPEED } }.name);
    }

    [Fact]
    public void WormholeIsCompletedOnceItsTokensReachTheRequiredCount()
    {
        // Completed once the current tokens reach the required count; 9 of 10 is not enough.
        Assert.False(new WormholeState { requiredTokens = 10, currentTokens = 9 }.completed);
        Assert.True(new WormholeState { requiredTokens = 10, currentTokens = 10 }.completed);
    }
}
