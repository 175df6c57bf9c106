using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	/// <summary>
	/// Tag numbers identify fields on the wire, so they must not be renumbered or reused. Tag 5 is
	/// not used by this class.
	/// </summary>
	[ProtoContract]
	public class WormholeState
	{
		[ProtoMember(1)]
		public int missionId { get; set; }
		[ProtoMember(2)]
		public int requiredTokens { get; set; }
		[ProtoMember(3)]
		public int currentTokens { get; set; }
		[ProtoMember(4)]
		public float maxDurationInHours { get; set; }
		[ProtoMember(6)]
		public bool opened { get; set; }
		[ProtoMember(7)]
		public DateTime endTime { get; set; }
		[ProtoMember(8)]
		public int modifierIndex { get; set; }

		/// <summary>
		/// Computed on read and not serialized. It is true once currentTokens reaches
		/// requiredTokens, so 10 of 10 tokens counts as completed.
		/// </summary>
		[ProtoIgnore]
		public bool completed
		{
			get
			{
				return currentTokens >= requiredTokens;
			}
		}
	}
}
