/*
 * Builds IEqualityComparer instances from two delegates, and keeps ready-made ones for int and
 * string keys.
 */
using System;
using System.Collections.Generic;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// Equality comparers for dictionary keys, so enum keys hash by their value without the
    /// default comparer.
    /// </summary>
    public static class Comparers
    {
        /// <summary>
        /// Two ints are equal by ==, and each int is its own hash, so 42 hashes to 42.
        /// </summary>
        public static readonly IEqualityComparer<int> Int = Create<int>((x, y) => x == y, x => x);
        /// <summary>
        /// Ordinal comparison, so "A" and "a" are different keys.
        /// </summary>
        public static readonly IEqualityComparer<string> String = StringComparer.Ordinal;

        public static IEqualityComparer<T> Create<T>(Func<T, T, bool> equals, Func<T, int> hash)
        {
            return new FuncComparer<T>(equals, hash);
        }

        /// <summary>
        /// Wraps the two delegates. Callers must make them agree: values the equals delegate calls
        /// equal need the same hash, or a dictionary will not find the key.
        /// </summary>
        private class FuncComparer<T> : IEqualityComparer<T>
        {
            private readonly Func<T, T, bool> equals;
            private readonly Func<T, int> hash;

            public FuncComparer(Func<T, T, bool> equals, Func<T, int> hash)
            {
                this.equals = equals;
                this.hash = hash;
            }

            public bool Equals(T x, T y)
            {
                return equals(x, y);
            }

            public int GetHashCode(T obj)
            {
                return hash(obj);
            }
        }
    }
}
