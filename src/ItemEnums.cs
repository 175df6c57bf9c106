/*
 * Protobuf contract enums describing items: their rarity tier, the kind of thing a reward is, and
 * how a stat value is applied.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// Items step through the tiers in order, and each tier maps onto its CurrencyType
    /// RarityPieceTier piece as RarityPieceTier0 + rarity.
    /// </summary>
    [ProtoContract]
    public enum ItemRarity
    {
        [ProtoEnum]
        Tier0 = 0,
        [ProtoEnum]
        Tier1 = 1,
        [ProtoEnum]
        Tier2 = 2,
        [ProtoEnum]
        Tier3 = 3,
        [ProtoEnum]
        Tier4 = 4,
        [ProtoEnum]
        Tier5 = 5,
        [ProtoEnum]
        Tier6 = 6
    }

    /// <summary>
    /// Implicit values from 0, so Currency is 0 and Unit is 10; reordering the members would change
    /// the stored values.
    /// </summary>
    [ProtoContract]
    public enum ItemType
    {
        [ProtoEnum]
        Currency,
        [ProtoEnum]
        ItemCrate,
        [ProtoEnum]
        LootTable,
        [ProtoEnum]
        LootedItem,
        [ProtoEnum]
        Medallion,
        [ProtoEnum]
        Mission,
        [ProtoEnum]
        PartyAura,
        [ProtoEnum]
        PremiumRevive,
        [ProtoEnum]
        RewardBoost,
        [ProtoEnum]
        Skin,
        [ProtoEnum]
        Unit
    }

    /// <summary>
    /// In the tests, CONSTANT and ADD add their value once per use, and PERCENTAGE multiplies by
    /// one plus its value, so 0.5 turns 14 into 21.
    /// </summary>
    [ProtoContract]
    public enum StatApplyType
    {
        [ProtoEnum]
        CONSTANT,
        [ProtoEnum]
        PERCENTAGE,
        [ProtoEnum]
        ADD
    }

    [ProtoContract]
    public enum ObjectClassification
    {
    }
}
