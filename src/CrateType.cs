/*
 * Crate kinds, numbered implicitly: Founder is 0 and the mystery tiers 1 to 3.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum CrateType
    {
        [ProtoEnum]
        Founder,
        [ProtoEnum]
        Mystery_Tier0,
        [ProtoEnum]
        Mystery_Tier1,
        [ProtoEnum]
        Mystery_Tier2
    }
}
