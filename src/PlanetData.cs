/*
 * Protobuf planet definition: id, name, visibility, the ids of required planets and of its levels,
 * and a prefab name. The constructor starts both id lists empty, and ToString gives text such as
 * "4: Name".
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[ProtoContract]
	public class PlanetData
	{
		[ProtoMember(1)]
		public int id { get; set; }

		[ProtoMember(2)]
		public string name { get; set; }

		[ProtoMember(3)]
		public bool visibleToPlayer { get; set; }

		[ProtoMember(4)]
		public List<int> requiredPlanets { get; set; }

		[ProtoMember(5)]
		public List<int> levels { get; set; }

		[ProtoMember(6)]
		public string prefabName { get; set; }

		public PlanetData()
		{
			requiredPlanets = new List<int>();
			levels = new List<int>();
		}

		public override string ToString()
		{
			return id + ": " + name;
		}
	}
}
