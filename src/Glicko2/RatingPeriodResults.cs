/*
 * Collects the game outcomes of one rating period for Glicko-2 updates. Wins and draws are stored
 * as Result records, and per-player queries scan every stored result. The participant set merges
 * ratings added directly with everyone who appears in a result. Clear drops results but keeps
 * participants, so a set passed to the constructor carries over between periods.
 */
namespace Glicko2
{
    public class RatingPeriodResults
    {
        private readonly System.Collections.Generic.List<Result> _results = new System.Collections.Generic.List<Result>();
        private readonly System.Collections.Generic.HashSet<Rating> _participants = new System.Collections.Generic.HashSet<Rating>();
        public RatingPeriodResults() { }
        /// <summary>
        /// Keeps the caller's set itself rather than a copy, so participants added here also appear
        /// in that set.
        /// </summary>
        public RatingPeriodResults(System.Collections.Generic.HashSet<Rating> participants)
        {
            _participants = participants;
        }
        public void AddResult(Rating winner, Rating loser)
        {
            // The third argument flags a draw; false here, with the first rating taken as the
            // winner.
            _results.Add(new Result(winner, loser, false));
        }
        public void AddDraw(Rating player1, Rating player2)
        {
            _results.Add(new Result(player1, player2, true));
        }
        /// <summary>
        /// Linear scan that returns a new list, empty when the player took part in no stored
        /// result.
        /// </summary>
        public System.Collections.Generic.IList<Result> GetResults(Rating player)
        {
            var playerResults = new System.Collections.Generic.List<Result>();
            foreach (var result in _results)
            {
                if (result.Participated(player))
                {
                    playerResults.Add(result);
                }
            }
            return playerResults;
        }
        /// <summary>
        /// Adds both sides of every result before returning the live set, not a copy.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Rating> GetParticipants()
        {
            foreach (var p in _results)
            {
                _participants.Add(p.GetWinner());
                _participants.Add(p.GetLoser());
            }
            return _participants;
        }
        public void AddParticipant(Rating rating)
        {
            _participants.Add(rating);
        }
        /// <summary>
        /// Only results are cleared; participants remain.
        /// </summary>
        public void Clear()
        {
            _results.Clear();
        }
    }
}
