/*
 * Protobuf contract enums for the data-driven ability system. Only DataDrivenAbilityBehavior is a
 * flags set; its power-of-two values let one ability combine behaviors, as in BEHAVIOR_WEAPON |
 * BEHAVIOR_AURA = 5. The other enums take implicit values counting up from 0 in declaration order,
 * so inserting a member would change the stored numbers.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    [Flags]
    public enum DataDrivenAbilityBehavior
    {
        [ProtoEnum]
        BEHAVIOR_WEAPON = 1,
        [ProtoEnum]
        BEHAVIOR_SWAPPABLE = 2,
        [ProtoEnum]
        BEHAVIOR_AURA = 4
    }

    [ProtoContract]
    public enum DataDrivenAbilitySpecialDataType
    {
        [ProtoEnum]
        SYNERGY_MULTIPLIER
    }

    /// <summary>
    /// In the ability tests, CONSTANT and RANDOM_RANGE read the min and max values and CURVE asks
    /// an evaluator for the curve. Any other value yields 0.
    /// </summary>
    [ProtoContract]
    public enum DataDrivenAbilityTargeterFloatValueMode
    {
        [ProtoEnum]
        CONSTANT,
        [ProtoEnum]
        RANDOM_RANGE,
        [ProtoEnum]
        CURVE
    }

    [ProtoContract]
    public enum DataDrivenAbilityTargeterShapeType
    {
        [ProtoEnum]
        CIRCLE,
        [ProtoEnum]
        CUSTOM_POSITIONS
    }

    [ProtoContract]
    public enum DataDrivenAbilityEvent
    {
    }

    [ProtoContract]
    public enum DataDrivenAbilityTargetLocation
    {
    }

    [ProtoContract]
    public enum DataDrivenUnitAbilityUITemplate
    {
    }

    [ProtoContract]
    public enum DataDrivenAbilityUnitAction
    {
    }

    [ProtoContract]
    public enum DataDrivenAbilityTargeterSortMethod
    {
    }

    [ProtoContract]
    public enum DataDrivenAbilityTargetFlag
    {
    }

    [ProtoContract]
    public enum DataDrivenAbilityEligibleCondition
    {
    }

    [ProtoContract]
    public enum DataDrivenAbilityEligibleOperation
    {
    }
}
