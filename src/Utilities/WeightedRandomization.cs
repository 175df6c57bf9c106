using System;
using System.Collections.Generic;

namespace TorlaNex.RocketBoy.Utilities
{
    /// <summary>
    /// The random source shared by every loot roll, and picks weighted by int values.
    /// </summary>
    public static class WeightedRandomization
    {
        public static Random random = new Random();

        /// <summary>
        /// Picks a key with a chance in proportion to its weight. A key of weight 0 or less is
        /// never picked; with no positive weight at all the result is default(T).
        /// </summary>
        public static T Choose<T>(this Dictionary<T, int> weights)
        {
            int total = 0;
            foreach (var kvp in weights)
            {
                if (kvp.Value > 0)
                    total += kvp.Value;
            }

            int roll = total > 0 ? random.Next(0, total) : 0;
            foreach (var kvp in weights)
            {
                if (kvp.Value <= 0)
                    continue;
                if (roll < kvp.Value)
                    return kvp.Key;
                roll -= kvp.Value;
            }

            return default(T);
        }
    }
}
