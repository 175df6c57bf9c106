/*
 * Holds a player's play statistics keyed by unit id, with per-unit rating records and aggregate
 * views over them. PlayerStats keeps play counts, play durations and rating records in
 * dictionaries its constructor creates. The ProtoIgnore properties and the Total methods work out
 * sums and averages when asked instead of storing them. PlayerUnitGlickoStats supplies the
 * starting values of a new rating record, and UnreadPlayerMessage is a timestamped title and
 * message.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class PlayerUnitGlickoStats
    {
        [ProtoMember(1)]
        public double rating { get; set; }
        [ProtoMember(2)]
        public double ratingDeviation { get; set; }
        [ProtoMember(3)]
        public double ratingVolatility { get; set; }

        public PlayerUnitGlickoStats()
        {
            // Every newly constructed record starts from these three values.
            rating = 15;
            ratingDeviation = 3.5;
            ratingVolatility = .06;
        }
    }

    [Serializable]
    [ProtoContract]
    public class PlayerStats
    {
        [ProtoMember(1)]
        public Dictionary<int, int> unitPlayCount { get; set; }
        /// <summary>
        /// Value: MissionDuration
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<int, float> unitPlayDuration { get; set; }
        [ProtoMember(3)]
        public Dictionary<int, PlayerUnitGlickoStats> unitGlickoRatings { get; set; }
        [ProtoMember(4)]
        public int adWatchCount { get; set; }
        [ProtoMember(5)]
        public int pvpMissionCount { get; set; }
        [ProtoMember(6)]
        public int pveMissionCount { get; set; }
        [ProtoMember(7)]
        public int storyMissionsCompleted { get; set; }

        [ProtoIgnore]
        public double totalGlickoRating
        {
            get
            {
                // With no rated units the total and every average below report 0; the guard
                // matters for the averages, since LINQ Average throws on an empty sequence.
                return unitGlickoRatings.Count > 0 ? unitGlickoRatings.Sum(q => q.Value.rating) : 0f;
            }
        }

        [ProtoIgnore]
        public double averageGlickoRating
        {
            get
            {
                return unitGlickoRatings.Count > 0 ? unitGlickoRatings.Average(q => q.Value.rating) : 0f;
            }
        }

        [ProtoIgnore]
        public double averageGlickoDeviation
        {
            get
            {
                return unitGlickoRatings.Count > 0 ? unitGlickoRatings.Average(q => q.Value.ratingDeviation) : 0f;
            }
        }

        [ProtoIgnore]
        public double averageGlickoVolatility
        {
            get
            {
                return unitGlickoRatings.Count > 0 ? unitGlickoRatings.Average(q => q.Value.ratingVolatility) : 0f;
            }
        }

        public PlayerStats()
        {
            this.unitPlayCount = new Dictionary<int, int>();
            this.unitPlayDuration = new Dictionary<int, float>();
            this.unitGlickoRatings = new Dictionary<int, PlayerUnitGlickoStats>();
        }

        public int TotalMissionsPlayed(int unitId = -1)
        {
            // Any negative unitId, including the default -1, sums across all units, so counts {1:
            // 3, 2: 4} give 7. A unit with no entry gives 0.
            if (unitId > -1)
            {
                int count = 0;
                this.unitPlayCount.TryGetValue(unitId, out count);
                return count;
            }
            else
            {
                return this.unitPlayCount.Sum(q => q.Value);
            }
        }

        public float TotalMissionDuration(int unitId = -1)
        {
            // Uses the same selection as TotalMissionsPlayed but sums stored durations instead of
            // counts.
            if (unitId > -1)
            {
                float duration = 0f;
                this.unitPlayDuration.TryGetValue(unitId, out duration);
                return duration;
            }
            else
            {
                return this.unitPlayDuration.Sum(q => q.Value);
            }
        }
    }

    [Serializable]
    [ProtoContract]
    public class UnreadPlayerMessage
    {
        [ProtoMember(1)]
        public DateTime receivedTime { get; set; }
        [ProtoMember(2)]
        public string title { get; set; }
        [ProtoMember(3)]
        public string message { get; set; }

        /// <summary>
        /// Leaves every member at its default value.
        /// </summary>
        public UnreadPlayerMessage()
        {

        }

        public UnreadPlayerMessage(string title, string message, DateTime recievedTime)
        {
            this.title = title;
            this.message = message;
            this.receivedTime = recievedTime;
        }
    }
}
