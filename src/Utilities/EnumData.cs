using System;

namespace TorlaNex.RocketBoy.Utilities
{
    /// <summary>
    /// Every defined value of enum T, read once.
    /// </summary>
    public static class EnumData<T> where T : struct
    {
        public static readonly T[] values = (T[])Enum.GetValues(typeof(T));
    }
}
