/*
 * Protobuf contract enums that tag accounts with third-party identifiers and stores, and that name
 * funnel events.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum ThirdPartyIdentifiers
    {
    }

    [ProtoContract]
    public enum ThirdPartyStore
    {
    }

    [ProtoContract]
    public enum FunnelEvent
    {
    }
}
