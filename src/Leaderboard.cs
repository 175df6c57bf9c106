/*
 * Protobuf and [Serializable] description of one leaderboard: id, player count, start and end
 * times, type, rewards and extra string info. The constructor starts with empty rewards and info
 * collections.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace TorlaNex.RocketBoy.Contracts
{
	[Serializable]
	[ProtoContract]
	public class Leaderboard
	{
		public const string PVP_LEADERBOARD_ID = "ladder";
		/// <summary>
		/// Formatting a unit id of 5 into this string gives "unit5".
		/// </summary>
		public const string UNIT_LEADERBOARD_FORMAT = "unit{0}";

		[ProtoMember(1)]
		public string id { get; set; }
		[ProtoMember(2)]
		public int totalPlayers { get; set; }
		[ProtoMember(3)]
		public DateTime startTime { get; set; }
		[ProtoMember(4)]
		public DateTime endTime { get; set; }
		[ProtoMember(5)]
		public LeaderboardType type { get; set; }
		[ProtoMember(6)]
		public List<LeaderboardReward> rewards { get; set; }
		[ProtoMember(7)]
		public Dictionary<string, string> additionalInfo { get; set; }

		public Leaderboard()
		{
			additionalInfo = new Dictionary<string, string>();
			rewards = new List<LeaderboardReward>();
		}
	}
}
