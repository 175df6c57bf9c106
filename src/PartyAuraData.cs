/*
 * A purchasable party aura that points at a loot table item by lootItemId and can build a looted
 * item from it.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract()]
    public class PartyAuraData : PurchasableItem
    {
        [ProtoMember(1)]
        public String name { get; set; }

        [ProtoMember(2)]
        [ReflectionSearchableMeta("lootTableItems")]
        public int lootItemId { get; set; }

        [ProtoMember(3)]
        [Obsolete("No longer used", true)]
        public int charges { get; set; }

        [ProtoMember(4)]
        public float durationInHours { get; set; }

        public override string ToString()
        {
            return string.Format("{0}: {1}", id, name);
        }

        /// <summary>
        /// Returns null when lootItemId is not among the metadata's loot table items; otherwise it
        /// returns the item that entry's CreateLootedItem produces.
        /// </summary>
        public LootedItem GetLootedItem(GameMetaData metadata)
        {
            LootTableItem item = null;
            if (metadata.lootTableItems.TryGetValue(lootItemId, out item))
            {
                return item.CreateLootedItem(metadata);
            }
            return null;
        }
    }
}
