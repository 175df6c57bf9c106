/*
 * Protobuf mission definition that extends PurchasableItem with scene names, briefing and
 * time-access settings, a player cap and a story flag. Equality and hashing use only the inherited
 * id, so two instances with the same id match in sets and dictionaries whatever their other fields
 * hold.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[System.Serializable]
	[ProtoContract]
	public class MissionData : PurchasableItem
	{
		[ProtoMember(1)]
		public List<string> scenes { get; set; }
		[ProtoMember(2)]
		public bool skipBriefing { get; set; }
		[ProtoMember(3)]
		public TimeBasedAccess enabledTimes { get; set; }
		//If this is true, mission will be available to everyone
		[ProtoMember(4)]
		public bool alwaysAvailable { get; set; }
		[ProtoMember(5)]
		public int maxPlayers { get; set; }
		[ProtoMember(6)]
		public bool isStoryMission { get; set; }

		public MissionData()
		{
			scenes = new List<string>();
		}

		public override int GetHashCode()
		{
			return id;
		}

		public override bool Equals(object obj)
		{
			return (obj is MissionData) && ((MissionData)obj).id == id;
		}

		public override string ToString()
		{
			var result = id + ": ";
			for (var i = 0; i < scenes.Count; i++)
				result += scenes[i] + ", ";
			// Trims the trailing ", " left by the loop: id 3 with scenes A and B gives "3: A, B",
			// and no scenes gives "3:".
			result = result.TrimEnd(' ', ',');
			return result;
		}
	}
}
