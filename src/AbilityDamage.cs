/*
 * Carries one damage event as protobuf and binary-serializable data: values maps each stat type to
 * an amount, and sumDamage adds those amounts on demand. The constructor sets both ids to -1,
 * gives displayStr an empty string and gives values a dictionary keyed by the enum's int value.
 */
using System.Collections.Generic;
using System;
using TorlaNex.RocketBoy.Contracts.AbilitySystem;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts {

	[Serializable]
	[ProtoContract]
	public class AbilityDamage
	{
		public AbilityDamage()
		{
			senderID = -1;
			receiverID = -1;
			displayStr = string.Empty;
			this.values = new Dictionary<UnitStatType, int>(Comparers.Create<UnitStatType>((x, y) => x == y, x => (int)x));
		}
		
		[ProtoMember(1)]
		public int senderID { get; set; }
		
		[ProtoMember(2)]
		public int receiverID { get; set; }
		
		[ProtoMember(3)]
		public Dictionary<UnitStatType, int> values { get; set; }

		[ProtoMember(4)]
		public bool ignoreVisuals { get; set; }

		[ProtoMember(5)]
		public string displayStr { get; set; }

		/// <summary>
		/// Not serialized and recomputed on every read, so it follows later edits to values and is
		/// 0 for an empty map; the int sum wraps silently on overflow in an unchecked context.
		/// </summary>
		[ProtoIgnore]
		public int sumDamage
		{
			get 
			{
				int amount = 0;
				foreach(var kvp in this.values)
					amount += kvp.Value;

				return amount;
			}
		}

		[ProtoIgnore] // hack: needed this variable to never go over from client->server
		public DataDrivenAbilityEvent triggerEvent { get; set; }
	};
}
