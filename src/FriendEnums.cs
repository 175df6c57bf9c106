/*
 * Protobuf contract enums for friends. PlayerFriendStatus is one player's own entry, and
 * PlayerFriendshipStatus is the combined state that FriendData derives from both entries. Values
 * are implicit and count from 0 in declaration order.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum PlayerFriendStatus
    {
        [ProtoEnum]
        Requested,
        [ProtoEnum]
        Accepted,
        [ProtoEnum]
        Rejected,
        [ProtoEnum]
        Blocked,
        [ProtoEnum]
        Removed
    }

    [ProtoContract]
    public enum PlayerFriendshipStatus
    {
        [ProtoEnum]
        AwaitingReply,
        [ProtoEnum]
        Friends,
        [ProtoEnum]
        NotFriends,
        [ProtoEnum]
        Blocked
    }

    [ProtoContract]
    public enum PlayerOnlineStatus
    {
    }
}
