/*
 * A purchasable item type that adds no fields beyond PurchasableItem.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[Serializable]
	[ProtoContract()]
	public class PremiumRevive : PurchasableItem
	{

	}
}
