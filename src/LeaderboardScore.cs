/*
 * Protobuf and [Serializable] record of one player's score on a leaderboard, with the player's
 * display name and position.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[Serializable]
	[ProtoContract]
	public class LeaderboardScore
	{
		[ProtoMember(1)]
		public string leaderboardId { get; set; }
		[ProtoMember(2)]
		public string playerId { get; set; }
		[ProtoMember(3)]
		public string playerDisplayName { get; set; }
		[ProtoMember(4)]
		public int score { get; set; }
		[ProtoMember(5)]
		public int position { get; set; }
	}
}
