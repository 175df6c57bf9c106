/*
 * Byte-backed keys for room and player properties; the tests use casts such as (RoomProperty)0 as
 * keys.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum RoomProperty : byte
    {
    }

    [ProtoContract]
    public enum PlayerProperty : byte
    {
    }
}
