/*
 * Protobuf contract holding one player's id, friend status and friend code as fields 1 to 3.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[ProtoContract]
	public class FriendConnectionModel
	{
		[ProtoMember(1)]
		public string playerId { get; set; }
		[ProtoMember(2)]
		public PlayerFriendStatus status { get; set; }
		[ProtoMember(3)]
		public string friendCode { get; set; }
	}
}
