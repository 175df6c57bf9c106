namespace Glicko2
{
    /// <summary>
    /// A player taking part in a rating period, told apart from others by reference.
    /// </summary>
    public class Rating
    {
    }
}
