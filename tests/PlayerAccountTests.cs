/*
 * Tests the player account's currency, regeneration, achievement, loot, skin and dispose
 * behaviour. Currency reads and writes clamp at zero. Each regeneration tick reads per-currency
 * rates and limits from the game globals and the last regen time stored on the account, then
 * writes a new time back, so tests seed that time before the first tick. Each test builds a fresh
 * default account and adds whole seconds or minutes to one fixed UTC instant, so every granted
 * amount is exact.
 */
using System;
using System.Collections.Generic;
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class PlayerAccountTests
{
    /// <summary>
    /// Fixed UTC instant that every regeneration time is offset from, so elapsed seconds and
    /// granted amounts are predictable.
    /// </summary>
    static readonly DateTime Now = new DateTime(2026, 12, 15, 12, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Globals granting one mission ticket per 60 seconds up to the given limit; 120 seconds later
    /// the tests expect exactly 2 tickets.
    /// </summary>
    static GameDataGlobals TicketRegen(int limit)
    {
        var globals = new GameDataGlobals();
        globals.currencyRegenRates[CurrencyType.MissionTicket] = 60;
        globals.currencyLimits[CurrencyType.MissionTicket] = limit;
        return globals;
    }

    [Fact]
    public void NewAccountHoldsCurrencyProgressAndUnits()
    {
        var account = PlayerData.GenerateDefaultAccount();
        var regenerated = new List<(CurrencyType, int, int)>();
        // Records every regeneration event as (type, amount, balance) so the reported grant can be
        // compared exactly.
        account.OnCurrencyRegenerated += (type, amount, balance) => regenerated.Add((type, amount, balance));
        var disposed = false;
        account.OnDisposeEvent += () => disposed = true;
        var achievement = new AchievementData { id = 1, maxProgress = 10 };
        // Seeding the last regen time makes the tick count from Now; with no time stored the
        // currency is filled straight to the limit instead, as the last test shows.
        account.lastCurrencyRegenTimes[CurrencyType.MissionTicket] = Now;
        account.units[TestData.UnitId] = new PlayerUnitData { unitId = TestData.UnitId, selectedSkin = 2 };

        Assert.Equal(1ul, account.version);
        Assert.Equal(17, account.selectedUnit);
        Assert.Equal(0, account.GetCurrency(CurrencyType.Hard));
        account.SetCurrency(CurrencyType.Hard, 30);
        Assert.Equal(30, account.GetCurrency(CurrencyType.Hard));
        // A negative amount is stored as zero, not as a debt.
        account.SetCurrency(CurrencyType.Hard, -5);
        Assert.Equal(0, account.GetCurrency(CurrencyType.Hard));
        // 120 seconds at 60 seconds per ticket grants 2 on a balance of 0, so the event carries
        // amount 2 and balance 2 and the tick returns true.
        Assert.True(account.RegenerationTick(TicketRegen(100), Now.AddSeconds(120)));
        Assert.Equal(new[] { (CurrencyType.MissionTicket, 2, 2) }, regenerated);
        Assert.Equal(0f, account.GetAchievementPercentage(achievement));
        account.SetAchievementProgress(achievement, 5);
        Assert.Equal(5, account.GetAchievementProgress(achievement));
        Assert.Equal(50f, account.GetAchievementPercentage(achievement));
        Assert.False(account.IsAchievementComplete(achievement));
        // A freshly generated account reports owning random loot; setting its last loaded shop
        // seed to 3 turns this to false.
        Assert.True(account.OwnsRandomLoot());
        account.lastLoadedShopSeed = 3;
        Assert.False(account.OwnsRandomLoot());
        Assert.Equal(2, account.GetUnitSkin(TestData.UnitId));
        // A unit the account does not hold reports skin 0 rather than throwing.
        Assert.Equal(0, account.GetUnitSkin(99));
        account.Dispose();
        Assert.True(disposed);
    }

    [Fact]
    public void AchievementProgressIsClampedAtItsMaximum()
    {
        var account = PlayerData.GenerateDefaultAccount();
        var achievement = new AchievementData { id = 1, maxProgress = 10 };

        // 15 is above maxProgress 10, so the stored progress is 10, the achievement counts as
        // complete and the percentage is exactly 100.
        account.SetAchievementProgress(achievement, 15);

        Assert.Equal(10, account.GetAchievementProgress(achievement));
        Assert.True(account.IsAchievementComplete(achievement));
        Assert.Equal(100f, account.GetAchievementPercentage(achievement));
    }

    [Fact]
    public void RegenerationCarriesTheLeftoverOfAnIntervalOver()
    {
        var globals = TicketRegen(100);
        var account = PlayerData.GenerateDefaultAccount();
        account.lastCurrencyRegenTimes[CurrencyType.MissionTicket] = Now;

        // 150 seconds is 2 full intervals with 30 seconds left over; the tick at 180 adds a third
        // ticket, so the leftover is kept and the clock is not moved to 150.
        account.RegenerationTick(globals, Now.AddSeconds(150));
        Assert.Equal(2, account.GetCurrency(CurrencyType.MissionTicket));
        account.RegenerationTick(globals, Now.AddSeconds(180));
        Assert.Equal(3, account.GetCurrency(CurrencyType.MissionTicket));
    }

    [Fact]
    public void RegenerationWithNoLimitEntryIsNotStopped()
    {
        var globals = TicketRegen(100);
        // With no limit entry for the currency the tick still grants, so a missing limit is not
        // read as a cap of zero.
        globals.currencyLimits.Clear();
        var account = PlayerData.GenerateDefaultAccount();
        account.lastCurrencyRegenTimes[CurrencyType.MissionTicket] = Now;

        Assert.True(account.RegenerationTick(globals, Now.AddSeconds(120)));
        Assert.Equal(2, account.GetCurrency(CurrencyType.MissionTicket));
    }

    [Fact]
    public void RegenerationStopsAtTheLimitAndCountsFromThere()
    {
        var globals = TicketRegen(3);
        var account = PlayerData.GenerateDefaultAccount();

        // With no last time the currency fills up to the limit.
        Assert.True(account.RegenerationTick(globals, Now));
        Assert.Equal(3, account.GetCurrency(CurrencyType.MissionTicket));
        // The fill also stamps the tick's time as the last regen time, so later ticks count from
        // Now.
        Assert.Equal(Now, account.lastCurrencyRegenTimes[CurrencyType.MissionTicket]);

        account.SetCurrency(CurrencyType.MissionTicket, 5);
        // A balance of 5 is above the limit 3: the tick returns false, keeps 5, and still moves
        // the last time to the 10-minute mark, so the time spent over the limit earns nothing
        // afterwards.
        Assert.False(account.RegenerationTick(globals, Now.AddMinutes(10)));
        Assert.Equal(5, account.GetCurrency(CurrencyType.MissionTicket));
        Assert.Equal(Now.AddMinutes(10), account.lastCurrencyRegenTimes[CurrencyType.MissionTicket]);

        account.SetCurrency(CurrencyType.MissionTicket, 0);
        // Only one minute has passed since the time stamped at 10 minutes, so 0 becomes 1 rather
        // than counting from Now.
        account.RegenerationTick(globals, Now.AddMinutes(11));
        Assert.Equal(1, account.GetCurrency(CurrencyType.MissionTicket));
    }
}
