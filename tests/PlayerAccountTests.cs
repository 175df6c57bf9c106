using System;
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class PlayerAccountTests
{
    static readonly DateTime Now = new DateTime(2026, 12, 15, 12, 0, 0, DateTimeKind.Utc);

    [Fact]
    public void RegenerationCarriesTheLeftoverOfAnIntervalOver()
    {
        var globals = new GameDataGlobals();
        globals.currencyRegenRates[CurrencyType.MissionTicket] = 60;
        globals.currencyLimits[CurrencyType.MissionTicket] = 100;
        var account = PlayerData.GenerateDefaultAccount();
        account.lastCurrencyRegenTimes[CurrencyType.MissionTicket] = Now;

        account.RegenerationTick(globals, Now.AddSeconds(150));
        Assert.Equal(2, account.GetCurrency(CurrencyType.MissionTicket));
        account.RegenerationTick(globals, Now.AddSeconds(180));
        Assert.Equal(3, account.GetCurrency(CurrencyType.MissionTicket));
    }
}
