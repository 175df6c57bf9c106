/*
 * Currency kinds sent through protobuf. The implicit numbering runs from Soft at 0 to
 * InAppPurchase at 12, with the rarity pieces at 5 to 11, while RewardedAdvertisement is pinned at
 * 99 so members added before it leave its value unchanged.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum CurrencyType
    {
        [ProtoEnum]
        Soft,
        [ProtoEnum]
        PremiumSoft,
        [ProtoEnum]
        Hard,
        [ProtoEnum]
        ItemStrengthen,
        [ProtoEnum]
        MissionTicket,
        [ProtoEnum]
        RarityPieceTier0,
        [ProtoEnum]
        RarityPieceTier1,
        [ProtoEnum]
        RarityPieceTier2,
        [ProtoEnum]
        RarityPieceTier3,
        [ProtoEnum]
        RarityPieceTier4,
        [ProtoEnum]
        RarityPieceTier5,
        [ProtoEnum]
        RarityPieceTier6,
        [ProtoEnum]
        InAppPurchase,
        [ProtoEnum]
        RewardedAdvertisement = 99,
    }
}
