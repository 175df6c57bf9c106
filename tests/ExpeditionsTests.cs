using System;
using System.Collections.Generic;
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class ExpeditionsTests
{
    static ExpeditionParameter Parameter(int cost, int lootTableId, params (ItemRarity rarity, int chance)[] chances)
    {
        var parameter = new ExpeditionParameter { lootTableId = lootTableId, cost = new PurchaseCost { currencyType = CurrencyType.Hard, amount = cost } };
        foreach (var c in chances)
            parameter.itemRarityChances[c.rarity] = c.chance;
        return parameter;
    }

    /// <summary>
    /// Four steps of 250: costs 100 to 400, listed out of order.
    /// </summary>
    static ExpeditionData Expedition()
    {
        return new ExpeditionData
        {
            minDurationInHours = 2f,
            maxDurationInHours = 10f,
            parameters =
            {
                Parameter(300, TestData.LootTableId, (ItemRarity.Tier0, 20), (ItemRarity.Tier1, 5)),
                Parameter(100, 99, (ItemRarity.Tier0, 10)),
                Parameter(400, TestData.LootTableId, (ItemRarity.Tier1, 10)),
                Parameter(200, TestData.LootTableId, (ItemRarity.Tier0, 10)),
            }
        };
    }

    [Fact]
    public void ExpeditionScalesItsLootCostAndTimeWithThePercentage()
    {
        var meta = TestData.Meta();
        var expedition = Expedition();

        // At 1.0 the blend is all of the 1000 step, which drops only Tier1.
        var item = expedition.GenerateItemForPercentage(1f, new List<int> { 4 }, meta);
        Assert.Equal(TestData.LootItemId, item.sourceLootItemId);
        Assert.Equal(ItemRarity.Tier1, item.rarity);
        Assert.Null(expedition.GenerateItemForPercentage(0f, new List<int> { 4 }, meta));
        var cost = expedition.GetCostAtPercentage(0.5f);
        Assert.Equal(250, cost.amount);
        Assert.Equal(CurrencyType.Soft, cost.currencyType);
        Assert.Equal(TimeSpan.FromHours(4), expedition.GetTimeAtPercentage(0.25f));
    }

    [Fact]
    public void RarityBlendsBetweenTheTwoNearestSteps()
    {
        var expedition = Expedition();

        // 0.6 lies 0.4 of the way from the 500 step (cost 200) to the 750 step (cost 300).
        var chances = expedition.GetRarityAtPercentage(0.6f);
        Assert.Equal(14, chances[ItemRarity.Tier0]);
        Assert.Equal(2, chances[ItemRarity.Tier1]);
        // 0.7 rounds up to the 750 step and blends from the 500 step: 0.8 of the way.
        chances = expedition.GetRarityAtPercentage(0.7f);
        Assert.Equal(18, chances[ItemRarity.Tier0]);
        Assert.Equal(4, chances[ItemRarity.Tier1]);
    }
}
