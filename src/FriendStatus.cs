/*
 * Describes one player's friend entry as a protobuf contract; equality and hashing both depend on
 * playerId alone.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract()]
	public class FriendStatus
	{
		[ProtoMember(1)]
		public string playerId { get; set; }

		[ProtoMember(2)]
		public string displayName { get; set; }

		[ProtoMember(3)]
		public PlayerFriendStatus friendStatus { get; set; }

		[ProtoMember(4)]
		public PlayerOnlineStatus onlineStatus { get; set; }

		public override bool Equals (object obj)
		{
			return obj != null && obj is FriendStatus && ((FriendStatus)obj).playerId == this.playerId;
		}

		public override int GetHashCode ()
		{
			// playerId must be set before hashing; a null id throws here.
			return playerId.GetHashCode();
		}
	}
}
