/*
 * Eight connection and lifecycle states, numbered implicitly 0 to 7; inserting a member shifts
 * every later value and changes what stored numbers mean.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum ConnectionState
    {
        [ProtoEnum]
        Connecting,
        [ProtoEnum]
        Connected,
        [ProtoEnum]
        Disconnecting,
        [ProtoEnum]
        Disconnected,
        [ProtoEnum]
        Starting,
        [ProtoEnum]
        Started,
        [ProtoEnum]
        Stopping,
        [ProtoEnum]
        Stopped
    }
}
