/*
 * Protobuf contract enums naming mission reward sources, optional objective kinds, quest actions
 * and leaderboard kinds.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum MissionRewardSource
    {
    }

    [ProtoContract]
    public enum OptionalObjectiveType
    {
    }

    [ProtoContract]
    public enum QuestActionType
    {
    }

    [ProtoContract]
    public enum LeaderboardType
    {
    }
}
