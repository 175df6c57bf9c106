/*
 * Six stats, numbered implicitly 0 to 5 from Power to Defense.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum DisplayedStats
    {
        [ProtoEnum]
        Power,
        [ProtoEnum]
        Dexterity,
        [ProtoEnum]
        Luck,
        [ProtoEnum]
        Health,
        [ProtoEnum]
        Stamina,
        [ProtoEnum]
        Defense
    }
}
