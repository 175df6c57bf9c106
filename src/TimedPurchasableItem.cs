/*
 * Records that one purchasable item is unlocked until unlockedEndTime, identifying the item by id
 * plus an ItemType taken from its runtime class. SetItem writes that pair and IsUnlocked checks an
 * item against it; neither method reads unlockedEndTime.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[Serializable]
	[ProtoContract()]
	public class TimedPurchasableItem
	{
		[ProtoMember(1)]
		public DateTime unlockedEndTime { get; set; }

		[ProtoMember(2)]
		public ItemType itemType { get; set; }

		[ProtoMember(3)]
		public int itemId { get; set; }

        /// <summary>
        /// A matching id is not enough, because the item's class must also fit itemType. Any
        /// itemType without a case returns false.
        /// </summary>
        public bool IsUnlocked(PurchasableItem item)
        {
            if(itemId != item.id)
            {
                return false;
            }

            switch(itemType)
            {
                case ItemType.Unit:
                    return item is UnitData;
                case ItemType.Skin:
                    return item is SkinData;
                case ItemType.RewardBoost:
                    return item is RewardBoost;
                case ItemType.Mission:
                    return item is MissionData;
                case ItemType.PremiumRevive:
                    return item is PremiumRevive;
                case ItemType.ItemCrate:
                    return item is PurchasableItemCrate;
                default:
                    return false;
            }
        }

        /// <summary>
        /// item must be non-null. itemId is always overwritten, but itemType changes only for the
        /// six classes checked here, and any other PurchasableItem keeps the previous itemType.
        /// </summary>
        public void SetItem(PurchasableItem item)
        {
            itemId = item.id;

            if(item is UnitData)
            {
                this.itemType = ItemType.Unit;
                return;
            }

            if(item is SkinData)
            {
                this.itemType = ItemType.Skin;
                return;
            }

            if(item is RewardBoost)
            {
                this.itemType = ItemType.RewardBoost;
                return;
            }

            if(item is MissionData)
            {
                this.itemType = ItemType.Mission;
                return;
            }

            if(item is PremiumRevive)
            {
                this.itemType = ItemType.PremiumRevive;
                return;
            }

            if(item is PurchasableItemCrate)
            {
                this.itemType = ItemType.ItemCrate;
                return;
            }
        }
	}
}
