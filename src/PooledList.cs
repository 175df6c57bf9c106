using System;
using System.Collections.Generic;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// A list taken from a shared pool with Get and given back, emptied, with ReturnToPool or by
    /// Dispose at the end of a using block. A list must not be used after it is given back.
    /// </summary>
    public class PooledList<T> : List<T>, IDisposable
    {
        private static readonly Stack<PooledList<T>> pool = new Stack<PooledList<T>>();

        private PooledList()
        {
        }

        public static PooledList<T> Get()
        {
            lock (pool)
            {
                return pool.Count > 0 ? pool.Pop() : new PooledList<T>();
            }
        }

        /// <summary>
        /// trimExcess also releases the list's spare capacity before it goes back.
        /// </summary>
        public void ReturnToPool(bool trimExcess)
        {
            Clear();
            if (trimExcess)
                TrimExcess();
            lock (pool)
            {
                pool.Push(this);
            }
        }

        public void Dispose()
        {
            ReturnToPool(false);
        }
    }
}
