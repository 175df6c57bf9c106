/*
 * Tests quest action ids, the combining of mission currency rewards, and mission equality. A quest
 * action's global id is the quest id shifted left by 8 with the action's dictionary key in the low
 * byte, and quest progress counts only the listed ids that belong to this quest. Reward combining
 * merges entries with the same currency type and source and drops any total of zero.
 */
using System;
using System.Collections.Generic;
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class QuestsAndMissionRewardsTests
{
    [Fact]
    public void QuestProgressCountsOnlyThisQuestsActions()
    {
        var first = new QuestAction { id = 1 };
        var second = new QuestAction { id = 2 };
        var quest = new Quest { id = 3, actions = { { 1, first }, { 2, second } } };

        // Quest 3 with key 2 packs to 3 << 8 | 2 = 768 + 2 = 770.
        Assert.Equal(770, quest.GetActionId(second));
        // An action the quest does not hold throws even when its id matches one of the quest's
        // actions, so the id alone is not enough.
        Assert.Throws<Exception>(() => quest.GetActionId(new QuestAction { id = 2 }));
        // 4 << 8 | 1 is the next quest's action; 770 is counted each time it appears.
        Assert.Equal(3, quest.GetQuestProgress(new[] { 769, 770, 4 << 8 | 1, 770 }));
    }

    [Fact]
    public void RewardsCombinePerSourceAndTypeAndZeroTotalsAreDropped()
    {
        var won = (MissionRewardSource)0;
        var bonus = (MissionRewardSource)1;
        var input = new List<MissionCurrencyRewardData>
        {
            new MissionCurrencyRewardData(CurrencyType.Soft, won, 10),
            new MissionCurrencyRewardData(CurrencyType.Hard, won, 10),
            new MissionCurrencyRewardData(CurrencyType.Soft, bonus, 7),
            new MissionCurrencyRewardData(CurrencyType.Soft, won, 5),
            new MissionCurrencyRewardData(CurrencyType.Hard, won, -10),
        };

        var combined = MissionCurrencyRewardData.CombineElements(input);

        Assert.Equal(2, combined.Count);
        // Soft/won 10 and 5 merge to 15 and keep the first entry's position; Hard/won 10 and -10
        // sum to zero and are dropped.
        Assert.Equal((CurrencyType.Soft, won, 15), (combined[0].type, combined[0].source, combined[0].amount));
        Assert.Equal((CurrencyType.Soft, bonus, 7), (combined[1].type, combined[1].source, combined[1].amount));
        // The first input still holds 10, so combining builds new entries instead of adding into
        // the inputs.
        Assert.Equal(10, input[0].amount);
    }

    [Fact]
    public void MissionsAreEqualByIdAndListTheirScenes()
    {
        var mission = new MissionData { id = 3, scenes = { "a", "b" } };

        // Equality and the hash code use only the id and ignore scenes; ToString gives the id
        // followed by the scenes joined with ", ".
        Assert.Equal(new MissionData { id = 3 }, mission);
        Assert.NotEqual(new MissionData { id = 4, scenes = { "a", "b" } }, mission);
        Assert.Equal(3, mission.GetHashCode());
        Assert.Equal("3: a, b", mission.ToString());
    }
}
