namespace Glicko2
{
    /// <summary>
    /// One game between two players in a rating period. In a draw the two are winner and loser
    /// only by the order they were given in.
    /// </summary>
    public class Result
    {
        private readonly Rating _winner;
        private readonly Rating _loser;
        private readonly bool _isDraw;

        public Result(Rating winner, Rating loser, bool isDraw)
        {
            _winner = winner;
            _loser = loser;
            _isDraw = isDraw;
        }

        public bool Participated(Rating player)
        {
            return player == _winner || player == _loser;
        }

        public Rating GetWinner()
        {
            return _winner;
        }

        public Rating GetLoser()
        {
            return _loser;
        }
    }
}
