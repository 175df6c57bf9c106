/*
 * Protobuf snapshot of server-wide state: players online, current leaderboards, wormhole state and
 * news items. The constructor creates both lists, so a new instance starts with empty lists rather
 * than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[ProtoContract]
	public class GlobalGameState
	{
		[ProtoMember(1)]
		public int playersOnline { get; set; }
		[ProtoMember(2)]
		public List<Leaderboard> currentLeaderboards { get; set; }
		[ProtoMember(3)]
		public WormholeState wormholeState { get; set; }
		[ProtoMember(4)]
		public List<NewsFeedItem> newsFeedItems { get; set; }

		public GlobalGameState()
		{
			currentLeaderboards = new List<Leaderboard>();
			newsFeedItems = new List<NewsFeedItem>();
		}
	}
}
