/*
 * Tests sale pricing, timed unlocks, medallion expiry and weekly access windows. ApplySales finds
 * every enabled sale whose window holds the given time. It then discounts the listed currencies of
 * each sale item. Repeated calls do not compound, and the base price returns once no sale applies.
 * On the account, timed unlocks and medallions expire against a given time, and an event is raised
 * for each expired unlock.
 */
using System;
using System.Collections.Generic;
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class ShopAndSalesTests
{
    static readonly DateTime Now = new DateTime(2026, 12, 15, 12, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Sale on the test unit running for the hour that ends exactly at Now and discounting only its
    /// hard-currency price.
    /// </summary>
    static SaleData Sale(float discount, bool enabled = true)
    {
        var sale = new SaleData { enabled = enabled, startTime = Now.AddHours(-1), endTime = Now };
        sale.saleItems.Add(new SaleItemData { item = new ItemInfo { itemType = ItemType.Unit, itemId = TestData.UnitId }, discountPercent = discount, discountedCurrencies = { CurrencyType.Hard } });
        return sale;
    }

    static GameMetaData MetaWithPricedUnit()
    {
        var meta = TestData.Meta();
        // Two prices, so the tests can show that the discount changes hard currency and leaves
        // soft at 40.
        meta.units[TestData.UnitId].costs.Add(new PurchaseCost { currencyType = CurrencyType.Hard, amount = 100 });
        meta.units[TestData.UnitId].costs.Add(new PurchaseCost { currencyType = CurrencyType.Soft, amount = 40 });
        return meta;
    }

    [Fact]
    public void SalesDiscountTheShopAndTimedUnlocksExpire()
    {
        var meta = MetaWithPricedUnit();
        var unit = meta.units[TestData.UnitId];
        meta.sales[1] = Sale(0.1f);
        var account = PlayerData.GenerateDefaultAccount();
        var unlock = new TimedPurchasableItem { unlockedEndTime = Now.AddMinutes(-1) };
        unlock.SetItem(unit);
        account.timedUnlockItems.Add(unlock);
        var timedOut = new List<TimedPurchasableItem>();
        // Collects each unlock that CheckTimedUnlocks expires.
        account.OnPurchaseTimedOut += timedOut.Add;
        // After the later unlock, medallion 2 survives the expiry check, while medallion 3, which
        // expired a day ago, is removed.
        account.UnlockMedallion(2, Now.AddDays(-1));
        account.UnlockMedallion(2, Now.AddDays(1));
        account.UnlockMedallion(3, Now.AddDays(-1));

        meta.ApplySales(Now);
        // Now equals the sale's end time and still counts: 100 less 10% is 90.
        Assert.Equal(90, unit.GetCost(CurrencyType.Hard));
        Assert.Equal(40, unit.GetCost(CurrencyType.Soft));
        Assert.False(unit.IsFree());
        // 99 with a 0.25 discount gives 75, so the fractional 74.25 is not rounded down.
        Assert.Equal(75, new PurchaseCost { amount = 99, discountAmount = 0.25f }.GetAmount());
        // An item with no costs counts as free.
        Assert.True(new PurchasableItem().IsFree());
        Assert.Same(unlock, account.GetTimedUnlock(unit));
        // The skin shares the unit's id but not its item type, so no unlock matches.
        Assert.Null(account.GetTimedUnlock(new SkinData { id = TestData.UnitId }));
        // The unlock ended a minute before Now, so the check counts one expiry and raises the
        // event once.
        Assert.Equal(1, account.CheckTimedUnlocks(Now));
        Assert.Equal(new[] { unlock }, timedOut);
        Assert.Equal(new[] { 2 }, account.medallions.Keys);

        // Restores the base prices.
        meta.ResetSalePrices();
        Assert.Equal(100, unit.GetCost(CurrencyType.Hard));
    }

    [Fact]
    public void SalesDoNotStackWhenAppliedAgainButOverlappingSalesAddUp()
    {
        var meta = MetaWithPricedUnit();
        var unit = meta.units[TestData.UnitId];
        meta.sales[1] = Sale(0.1f);
        meta.sales[2] = Sale(0.2f);
        meta.sales[3] = Sale(0.5f, enabled: false);

        meta.ApplySales(Now);
        // Applying twice still gives 100 × (1 − 0.1 − 0.2) = 70. Overlapping discounts add up
        // rather than multiply (which would give 72), the second call does not discount again, and
        // the disabled 50% sale is skipped.
        meta.ApplySales(Now);
        Assert.Equal(70, unit.GetCost(CurrencyType.Hard));

        // One second past the end no sale is active, and the base price returns.
        meta.ApplySales(Now.AddSeconds(1));
        Assert.Equal(100, unit.GetCost(CurrencyType.Hard));
    }

    [Fact]
    public void TimeWindowIsInclusiveAndClosedOnDisabledOrMissingDays()
    {
        // Window from 9:30 to 17:00 with both ends included; Tuesday is open, Wednesday is
        // explicitly closed, and Thursday has no entry.
        var access = new TimeBasedAccess { startHour = 9, startMinute = 30, endHour = 17 };
        access.enabledDays[DayOfWeek.Tuesday] = true;
        access.enabledDays[DayOfWeek.Wednesday] = false;
        var tuesday = new DateTime(2026, 12, 15);

        Assert.True(access.IsAccessible(tuesday.AddHours(9.5)));
        Assert.True(access.IsAccessible(tuesday.AddHours(17)));
        // 9.49 hours is 9:29:24, just before the start.
        Assert.False(access.IsAccessible(tuesday.AddHours(9.49)));
        Assert.False(access.IsAccessible(tuesday.AddHours(17).AddMinutes(1)));
        Assert.False(access.IsAccessible(tuesday.AddDays(1).AddHours(12)));
        // Thursday has no day entry and is treated as closed.
        Assert.False(access.IsAccessible(tuesday.AddDays(2).AddHours(12)));
    }

    [Fact]
    public void TimedUnlockNeedsBothTheIdAndTheItemType()
    {
        var unlock = new TimedPurchasableItem();
        // SetItem records the item's type as well as its id, and both must match.
        unlock.SetItem(new PurchasableItemCrate { id = 3 });

        Assert.Equal(ItemType.ItemCrate, unlock.itemType);
        Assert.True(unlock.IsUnlocked(new PurchasableItemCrate { id = 3 }));
        Assert.False(unlock.IsUnlocked(new PurchasableItemCrate { id = 4 }));
        Assert.False(unlock.IsUnlocked(new MissionData { id = 3 }));
        unlock.SetItem(new PartyAuraData { id = 3 });
        Assert.False(unlock.IsUnlocked(new PartyAuraData { id = 3 }));
    }
}
