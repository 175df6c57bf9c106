/*
 * Protobuf request to post a chat message to a room, with its language as an int.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[ProtoContract]
	public class SendChatMessageModel
	{
		[ProtoMember(1)]
		public string roomId { get; set; }
		[ProtoMember(2)]
		public int language { get; set; }
		[ProtoMember(3)]
		public string message { get; set; }
	}
}
