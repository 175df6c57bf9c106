/*
 * Pins the sell, buy and premium prices of a looted item under the test globals, and the two price
 * formulas on their own.
 */
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class ItemPricesTests
{
    [Fact]
    public void PriceFollowsStatsLevelAndRarity()
    {
        var globals = TestData.Meta().globals;
        var item = new LootedItem { level = 3, rarity = ItemRarity.Tier1 };
        item.stats.Add(new LootedItemStat { stat = UnitStatType.STAT_SPEED });
        item.stats.Add(new LootedItemStat { stat = UnitStatType.STAT_DAMAGE_NORMAL });

        // 2 stats x 10, level 3 x 2, rarity mod 2.
        Assert.Equal(240, StatFunctions.GetSellPrice(item, globals));
        Assert.Equal(960, StatFunctions.GetBuyPrice(item, globals));
        // 960 x 0.01 = 9.6, rounded up.
        Assert.Equal(10, StatFunctions.GetBuyPriceGSM(item, globals));
        // 3 x 2 x 2 x 1.5 = 18. The buy formula is not a plain product: the same product of its
        // inputs would be 6, yet it gives 72.
        Assert.Equal(18, StatFormulas.CalcSellItem(3, 2, 2, 1.5f));
        Assert.Equal(72, StatFormulas.CalcBuyItem(3, 2, 2, 0.5f));
    }
}
