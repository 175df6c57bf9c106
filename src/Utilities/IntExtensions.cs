using System.Collections.Concurrent;

namespace TorlaNex.RocketBoy.Utilities
{
    public static class IntExtensions
    {
        private static readonly ConcurrentDictionary<int, string> strings = new ConcurrentDictionary<int, string>();

        /// <summary>
        /// The int as a string, built once per value and reused after that.
        /// </summary>
        public static string ToStringCached(this int value)
        {
            return strings.GetOrAdd(value, v => v.ToString());
        }
    }
}
