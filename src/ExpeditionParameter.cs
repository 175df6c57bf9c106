namespace TorlaNex.RocketBoy.Contracts
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Tag numbers fix the wire layout and must not be changed or reused.
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class ExpeditionParameter
    {
        /// <summary>
        /// Id of the loot table to target
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        [ReflectionSearchableMeta("lootTables")]
        public int lootTableId { get; set; }

        /// <summary>
        /// Cost of the expedition per time unit
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public PurchaseCost cost { get; set; }

        /// <summary>
        /// The RNG modifier for each item rarity
        /// MUST have a value between 0 to 100
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public Dictionary<ItemRarity, int> itemRarityChances { get; set; }

        /// <summary>
        /// Constructor. Instantiates objects
        /// </summary>
        public ExpeditionParameter()
        {
            // Starts empty; reading a rarity with no entry through the indexer throws
            // KeyNotFoundException.
            itemRarityChances = new Dictionary<ItemRarity, int>();
        }
    }
}
