/*
 * Checks the XP curve, levels derived from XP, XP earned for kills, and the item level cap, all
 * under the test globals.
 */
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class LevelsAndXPTests
{
    [Fact]
    public void LevelsFollowTheXPCurve()
    {
        var globals = TestData.Meta().globals;
        var account = PlayerData.GenerateDefaultAccount();
        account.units[TestData.UnitId] = new PlayerUnitData { unitId = TestData.UnitId, experience = 1129 };

        // Base 1500 at scalar 1.5: levels 1, 2 and 3 scale to 2252, 3381 and 5076.
        Assert.Equal(2252, StatFormulas.ScaleXP(1500, 1, 1.5f));
        Assert.Equal(0, StatFunctions.GetXPForLevel(1, globals));
        Assert.Equal(1129, StatFunctions.GetXPForLevel(2, globals));
        Assert.Equal(1695, StatFunctions.GetXPToReachLevel(2, 3, globals));
        // Level 2 starts exactly at GetXPForLevel(2), so 1128 XP stays at level 1.
        Assert.Equal(1, StatFunctions.GetLevelFromXP(1128, globals));
        Assert.Equal(2, StatFunctions.GetLevelFromXP(1129, globals));
        Assert.Equal(2, account.GetUnitLevel(TestData.UnitId, globals));
    }

    [Fact]
    public void LevelNeverFallsBelowOne()
    {
        var globals = TestData.Meta().globals;

        Assert.Equal(1, StatFunctions.GetLevelFromXP(-5, globals));
        // A unit the account does not own reads as level 1.
        Assert.Equal(1, PlayerData.GenerateDefaultAccount().GetUnitLevel(99, globals));
    }

    [Fact]
    public void KillOfACombinedClassEarnsTheXPOfEachFlag()
    {
        var globals = TestData.Meta().globals;

        // Each flag in the combined class earns its own XP, and the amounts are summed.
        Assert.Equal(210, StatFunctions.GetXPForKill(UnitClassType.Normal | UnitClassType.Boss, globals));
    }

    [Fact]
    public void ItemLevelAndXPAreClampedToTheMaxItemLevel()
    {
        var globals = TestData.Meta().globals;
        globals.maxItemLevel = 2;
        var item = new LootedItem { experience = 100000 };

        item.RefreshData(globals);

        Assert.Equal(2, item.level);
        // Experience is cut back to 1129, the XP at which level 2 starts, so it matches the
        // clamped level.
        Assert.Equal(1129, item.experience);
    }
}
