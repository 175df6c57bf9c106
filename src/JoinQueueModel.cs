/*
 * Protobuf contract class for joining a queue; it declares no members, so it is written as an
 * empty message.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public class JoinQueueModel
    {
    }
}
