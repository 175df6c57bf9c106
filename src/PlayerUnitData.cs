/*
 * Protobuf and [Serializable] record of one unit a player holds: level, hire flag, item and
 * character-item guids, skins, experience, perk upgrades and an unlock cost. The constructor
 * creates every collection empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[Serializable]
	[ProtoContract]
	public class PlayerUnitData
	{
		[ProtoMember(1)]
		public int unitId { get; set; }
		[ProtoMember(2)]
		public int level { get; set; }
		[ProtoMember(3)]
		public bool hired { get; set; }
		[ProtoMember(4)]
		public List<Guid> items { get; set; }
		[ProtoMember(5)]
		public List<int> unlockedSkins { get; set; }
		[ProtoMember(6)]
		public int selectedSkin { get; set; }
		[ProtoMember(7)]
		public int experience { get; set; }
		[ProtoMember(8)]
		public Dictionary<AbilityPerkSlot, int> perkUpgrades { get; set; }
		[ProtoMember(9)]
		public List<Guid> characterItems { get; set; }
		[ProtoMember(10)]
		public int calculatedUnlockCost { get; set; }

		/// <summary>
		/// Static, so every instance's perkUpgrades dictionary shares this comparer, which tests
		/// slots with == and hashes their int value.
		/// </summary>
		public static IEqualityComparer<AbilityPerkSlot> perkSlotComparer = Comparers.Create<AbilityPerkSlot>((x, y) => x == y, x => (int)x);

		public PlayerUnitData()
		{
			items = new List<Guid>();
			unlockedSkins = new List<int>();
			perkUpgrades = new Dictionary<AbilityPerkSlot, int>(perkSlotComparer);
			characterItems = new List<Guid>();
		}
	}
}
