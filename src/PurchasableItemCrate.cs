/*
 * Defines a crate built from item groups, each yielding at most one item when the crate is opened.
 * OpenCrate asks every group for a pick via GetRandomItemFromCrate and turns it into an item with
 * ItemInfo.GetItem. The resulting list is cached in populatedItems until Clear is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using TorlaNex.RocketBoy.Utilities;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract()]
    public class PurchasableItemCrateItemGroup
    {
        [ProtoMember(1)]
        public List<ItemInfo> possibleItems { get; set; }

        [ProtoMember(2)]
        public List<int> possibleItemChances { get; set; }

        [ProtoMember(3)]
        public Dictionary<ItemRarity, int> itemRarityChances { get; set; }

        public PurchasableItemCrateItemGroup()
        {
            possibleItems = new List<ItemInfo>();
            possibleItemChances = new List<int>();
            itemRarityChances = new Dictionary<ItemRarity, int>();
        }

        public ItemInfo GetRandomItemFromCrate()
        {
            // An empty group returns null, and OpenCrate skips it.
            if (possibleItems.Count <= 0)
            {
                return null;
            }

            // Builds an item-to-weight map by position, and an item with no matching entry in
            // possibleItemChances gets weight 50. For example, three items with chances 10 and 20
            // get 10, 20 and 50. Two items that are equal under ItemInfo's equality make Add
            // throw.
            Dictionary<ItemInfo, int> items = new Dictionary<ItemInfo, int>();

            for (int i = 0; i < possibleItems.Count; i++)
            {
                if (possibleItemChances.Count > i)
                {
                    items.Add(possibleItems[i], possibleItemChances[i]);
                }
                else
                {
                    items.Add(possibleItems[i], 50);
                }
            }

            return items.Choose();
        }
    }


    [Serializable]
    [ProtoContract()]
    public class PurchasableItemCrate : PurchasableItem
    {
        [ProtoMember(1)]
        public String name { get; set; }

        [ProtoMember(2)]
        public int displayPrefabId { get; set; }

        [ProtoMember(3)]
        public List<PurchasableItemCrateItemGroup> itemGroups { get; set; }

        /// <summary>
        /// Not serialized, so the cached contents live only in memory.
        /// </summary>
        [ProtoIgnore]
        public List<object> populatedItems { get; set; }

        public PurchasableItemCrate()
        {
            this.itemGroups = new List<PurchasableItemCrateItemGroup>();
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", id, name);
        }

        public List<object> OpenCrate(List<int> playerUnitLevels, GameMetaData metaData)
        {
            // Returns the cached list while it is non-empty, so repeated opens yield the same
            // objects. An empty result does not count as cached and is rolled again on the next
            // call.
            if (populatedItems != null && populatedItems.Count > 0)
            {
                return populatedItems;
            }

            List<object> items = new List<object>();
            for (int i = 0; i < itemGroups.Count; i++)
            {
                PurchasableItemCrateItemGroup group = itemGroups[i];
                ItemInfo groupItem = group.GetRandomItemFromCrate();

                object o = groupItem != null ? groupItem.GetItem(playerUnitLevels, group.itemRarityChances, metaData) : null;

                // A group that yields null, either with no pick or with GetItem returning null,
                // adds nothing.
                if (o != null)
                {
                    items.Add(o);
                }
            }
            populatedItems = items;

            return items;
        }

        public void Clear()
        {
            populatedItems = null;
        }
    }
}
