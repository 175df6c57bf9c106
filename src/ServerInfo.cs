/*
 * Describes one server instance: its deployment, instance id, public and private endpoints, last
 * activity time and connected client count, marked for both .NET binary serialization and
 * protobuf.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	
	[Serializable]
	[ProtoContract]
	public class ServerInfo
	{
		[ProtoMember(1)]
		public string deployment { get; set; }

		[ProtoMember(2)]
		public string instanceId { get; set; }

		[ProtoMember(3)]
		public string publicIP { get; set; }

		[ProtoMember(4)]
		public int publicPort { get; set; }

		[ProtoMember(5)]
		public string privateIP { get; set; }

		[ProtoMember(6)]
		public int privatePort { get; set; }

		[ProtoMember(7)]
		public DateTime lastActiveTime { get; set; }

		[ProtoMember(8)]
		public int connectedClients { get; set; }

		[ProtoMember(9)]
		public int serverToServerWebSize { get; set; }
	}
}
