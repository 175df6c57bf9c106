/*
 * Purchasable skin with a name and a menu offset, which the constructor creates so it starts
 * non-null.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[System.Serializable]
	[ProtoContract]
	public class SkinData : PurchasableItem
	{
		[ProtoMember(1)]
		public string name { get; set; }
		[ProtoMember(2)]
		public SerializedVector3 menuOffset { get; set; }

		public SkinData()
		{
			menuOffset = new SerializedVector3();
		}
	}
}
