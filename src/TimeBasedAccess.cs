using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// Time based access is used to determine if a purchasable item can be viewed/purchased based on the current time.
    /// Every day of the week will have a dictionary entry with a bool value of whether it is enabled + the start and end hour/minute
    /// to determine whether or not a player can access/view a certain item.
    /// </summary>
    [Serializable]
    [ProtoContract()]
    public class TimeBasedAccess : PurchasableItem
    {
        [ProtoMember(1)]
        public Dictionary<DayOfWeek, bool> enabledDays { get; set; }

        [ProtoMember(2)]
        public int startHour { get; set; }

        [ProtoMember(3)]
        public int startMinute { get; set; }

        [ProtoMember(4)]
        public int endHour { get; set; }

        [ProtoMember(5)]
        public int endMinute { get; set; }

        public TimeBasedAccess()
        {
            enabledDays = new Dictionary<DayOfWeek, bool>();
        }

        /// <summary>
        /// Window bounds are inclusive minutes of the day, e.g. 9:30 to 17:00 covers minutes 570 to
        /// 1020. A window that wraps past midnight, with end before start, never matches.
        /// </summary>
        public bool IsAccessible(DateTime currentTime)
        {
            bool enabled;
            // A day with no entry counts as disabled.
            if(!enabledDays.TryGetValue(currentTime.DayOfWeek, out enabled) || !enabled)
            {
                return false;
            }

            int currentMinutes = currentTime.Hour * 60 + currentTime.Minute;
            return currentMinutes >= startHour * 60 + startMinute //Check start time
                && currentMinutes <= endHour * 60 + endMinute; //Check end time
        }
    }
}
