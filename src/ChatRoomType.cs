/*
 * Chat room kinds, numbered implicitly 0, 1 and 2 in declaration order.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum ChatRoomType
    {
        [ProtoEnum]
        Global,
        [ProtoEnum]
        Mission,
        [ProtoEnum]
        Private
    }
}
