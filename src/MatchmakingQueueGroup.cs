/*
 * Holds a matchmaking group's members, queue flags and queued missions as a protobuf contract, and
 * removes null entries before each serialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[ProtoContract()]
	public class MatchmakingQueueGroup
    {
        [ProtoMember(1)]
        public Guid id { get; set; }

        [ProtoMember(2)]
        public List<MatchmakingQueueGroupMember> members { get; set; }

        [ProtoMember(3)]
        public bool isQueued { get; set; }

        [ProtoMember(4)]
        public bool isFull { get; set; }

        [ProtoMember(5)]
        public List<String> queuedMissions { get; set; }


        public MatchmakingQueueGroup()
        {
            this.members = new List<MatchmakingQueueGroupMember>();
            this.queuedMissions = new List<string>();
        }

        /// <summary>
        /// protobuf-net calls this just before serializing. It removes members that are null or
        /// have no playerId, and mission entries that are null.
        /// </summary>
        [ProtoBeforeSerialization]
        public void Clean()
        {
            //Quick hack for when members are null
            this.members.RemoveAll(q => q == null || q.playerId == null);

            this.queuedMissions.RemoveAll(q => q == null);
        }

        /// <summary>
        /// Matches playerId by exact string equality.
        /// </summary>
        public bool ContainsUser(string id)
        {
            return members.Any(q => q.playerId == id);
        }
    }
}
