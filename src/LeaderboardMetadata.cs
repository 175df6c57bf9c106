/*
 * Holds a leaderboard's settings as a protobuf contract: length in hours, type, forced start and
 * end times, rewards and free-form string info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// Used to identify to players via ui what a leaderboard is for from the client.
    /// </summary>
	[Serializable]
	[ProtoContract()]
	public class LeaderboardMetadata
	{
		[ProtoMember(1)]
		public string id { get; set; }

		[ProtoMember(2)]
		public float durationInHours { get; set; }

		[ProtoMember(3)]
		public LeaderboardType type { get; set; }

		[ProtoMember(4)]
		public DateTime forceStartTime { get; set; }

		[ProtoMember(5)]
		public DateTime forceEndTime { get; set; }

		[ProtoMember(6)]
		public List<LeaderboardReward> rewards { get; set; }

		[ProtoMember(7)]
		public Dictionary<string, string> additionalInfo { get; set; }

		/// <summary>
		/// Creates empty rewards and info collections so readers can enumerate them without null
		/// checks, and sets both forced times to DateTime.MinValue explicitly.
		/// </summary>
		public LeaderboardMetadata()
		{
			additionalInfo = new Dictionary<string, string> ();
			rewards = new List<LeaderboardReward> ();

			forceStartTime = DateTime.MinValue;
			forceEndTime = DateTime.MinValue;
		}
	}
}
