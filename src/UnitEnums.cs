using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum UnitStatType
    {
        [ProtoEnum]
        STAT_BASE_HEALTH,
        [ProtoEnum]
        STAT_DAMAGE_NORMAL,
        [ProtoEnum]
        STAT_SPEED
    }

    /// <summary>
    /// One flag per class; a unit that is several classes at once earns the kill XP of each.
    /// </summary>
    [ProtoContract]
    [Flags]
    public enum UnitClassType
    {
        [ProtoEnum]
        Normal = 1,
        [ProtoEnum]
        SubBoss = 2,
        [ProtoEnum]
        Boss = 4
    }

    [ProtoContract]
    public enum UnitAffiliation
    {
    }

    [ProtoContract]
    public enum UnitFlags
    {
    }

    [ProtoContract]
    public enum UnitDirection
    {
    }

    [ProtoContract]
    public enum Team
    {
    }

    [ProtoContract]
    public enum WorldZone
    {
    }
}
