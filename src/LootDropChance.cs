/*
 * Pairs a unit class and an item rarity with a float drop chance, as a protobuf contract.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[ProtoContract()]
	public class LootDropChance
	{
		[ProtoMember(1)]
		public UnitClassType classType { get; set; }

		[ProtoMember(2)]
		public ItemRarity rarity { get; set; }

		[ProtoMember(3)]
		public float dropChance { get; set; }
	}
}
