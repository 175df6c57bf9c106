/*
 * Extends JoinQueueModel with an isReady flag as protobuf field 1.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[ProtoContract]
	public class GroupReadyStatusModel : JoinQueueModel
	{
		[ProtoMember(1)]
		public bool isReady { get; set; }
	}
}
