/*
 * Enums shared by the data-driven ability contracts, each numbered implicitly from 0 in
 * declaration order and sent through protobuf.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum AbilityCategory
    {
        [ProtoEnum]
        UnitAbility,
        [ProtoEnum]
        UnitTrait,
        [ProtoEnum]
        Boost,
        [ProtoEnum]
        Item,
        [ProtoEnum]
        Generic
    }

    /// <summary>
    /// Five perk slots, 0 to 4, used as the key type of the perks maps taken by the GetPerk
    /// methods.
    /// </summary>
    [ProtoContract]
    public enum AbilityPerkSlot
    {
        [ProtoEnum]
        PerkSlot_0,
        [ProtoEnum]
        PerkSlot_1,
        [ProtoEnum]
        PerkSlot_2,
        [ProtoEnum]
        PerkSlot_3,
        [ProtoEnum]
        PerkSlot_4
    }

    /// <summary>
    /// Picks which number a perk adjusts: Cooldown for DataDrivenAbility, Duration for
    /// DataDrivenAbilityModifier, Value for its properties, Size for targeter float values, and
    /// MaxTargets and RehitChance for DataDrivenAbilityTargeter.
    /// </summary>
    [ProtoContract]
    public enum AbilityPerkType
    {
        [ProtoEnum]
        Cooldown,
        [ProtoEnum]
        Value,
        [ProtoEnum]
        Duration,
        [ProtoEnum]
        Size,
        [ProtoEnum]
        MaxTargets,
        [ProtoEnum]
        RehitChance
    }

    [ProtoContract]
    public enum AbilityRequirement
    {
        [ProtoEnum]
        PerkSlotActivated,
        [ProtoEnum]
        ItemRarity,
        [ProtoEnum]
        ItemLevel,
        [ProtoEnum]
        ItemStrength,
        [ProtoEnum]
        PerkSlotNotActivated
    }
}
