/*
 * Tests per-unit play statistics and Glicko-2 rating-period bookkeeping. PlayerStats sums play
 * counts and durations over all units, or returns one unit's value, with zero for a unit it has
 * never recorded. It also totals and averages the per-unit rating fields. RatingPeriodResults
 * files each result under both of its players and keeps its participants in the set the caller
 * passed in.
 */
using System.Collections.Generic;
using Glicko2;
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class RatingsAndPlayStatisticsTests
{
    [Fact]
    public void StatisticsSumAndAverageOverUnits()
    {
        var stats = new PlayerStats();
        // With no units the average rating is 0, not a division by zero.
        Assert.Equal(0, stats.averageGlickoRating);
        stats.unitPlayCount[1] = 3;
        stats.unitPlayCount[2] = 4;
        stats.unitPlayDuration[1] = 1.5f;
        stats.unitPlayDuration[2] = 2f;
        stats.unitGlickoRatings[1] = new PlayerUnitGlickoStats();
        stats.unitGlickoRatings[2] = new PlayerUnitGlickoStats { rating = 25, ratingDeviation = 1.5, ratingVolatility = 0.04 };

        Assert.Equal(7, stats.TotalMissionsPlayed());
        Assert.Equal(3, stats.TotalMissionsPlayed(1));
        Assert.Equal(0, stats.TotalMissionsPlayed(9));
        Assert.Equal(3.5f, stats.TotalMissionDuration());
        Assert.Equal(2f, stats.TotalMissionDuration(2));
        Assert.Equal(0f, stats.TotalMissionDuration(9));
        // The default-constructed stats count too: 40 less 25 leaves 15 as its rating, and the
        // averages imply a deviation of 3.5 and a volatility of 0.06.
        Assert.Equal(40, stats.totalGlickoRating);
        Assert.Equal(20, stats.averageGlickoRating);
        Assert.Equal(2.5, stats.averageGlickoDeviation);
        Assert.Equal(0.05, stats.averageGlickoVolatility, 6);
    }

    [Fact]
    public void RatingPeriodKeepsResultsPerPlayerAndParticipantsAfterClear()
    {
        Rating a = new Rating(), b = new Rating(), c = new Rating(), d = new Rating();
        // The set passed in acts as the participant store: adding a participant grows known, and
        // its members survive Clear.
        var known = new HashSet<Rating> { d };
        var period = new RatingPeriodResults(known);

        period.AddResult(a, b);
        // A draw is still stored in winner and loser slots; c, the second argument, comes back as
        // the loser.
        period.AddDraw(b, c);
        Assert.Single(period.GetResults(a));
        Assert.Same(a, period.GetResults(a)[0].GetWinner());
        Assert.Equal(2, period.GetResults(b).Count);
        Assert.Same(c, period.GetResults(c)[0].GetLoser());
        // Participants are everyone seen in results plus the members of the initial set.
        Assert.True(new HashSet<Rating>(period.GetParticipants()).SetEquals(new[] { a, b, c, d }));
        period.AddParticipant(new Rating());
        Assert.Equal(5, known.Count);

        period.Clear();
        Assert.Empty(period.GetResults(a));
        Assert.Equal(5, new List<Rating>(period.GetParticipants()).Count);
    }
}
