/*
 * Root of the action contracts: each concrete action derives from this class and is registered
 * with a ProtoInclude tag. A property typed as the base, such as a callback's action or a
 * random-chance action's inner action, can then carry any registered subtype through protobuf-net
 * and come back as that subtype.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    /// <summary>
    /// Each ProtoInclude number identifies one subtype on the wire; the numbers must stay unique,
    /// must not clash with member 1 below, and must not change, or stored data decodes as the wrong
    /// type.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(100, typeof(DataDrivenAbilityActionApplyModifier))]
    [ProtoInclude(200, typeof(DataDrivenAbilityActionRemoveModifier))]
    [ProtoInclude(300, typeof(DataDrivenAbilityActionSpawnUnit))]
    [ProtoInclude(400, typeof(DataDrivenAbilityActionDelayedAction))]
    [ProtoInclude(500, typeof(DataDrivenAbilityActionLookAt))]
    [ProtoInclude(600, typeof(DataDrivenAbilityActionSetTargets))]
    [ProtoInclude(700, typeof(DataDrivenAbilityActionTeleportUnit))]
    [ProtoInclude(800, typeof(DataDrivenAbilityActionDelayedAnimationAction))]
    [ProtoInclude(900, typeof(DataDrivenAbilityActionChargeMovement))]
    [ProtoInclude(1000, typeof(DataDrivenAbilityActionCreateModifierArea))]
    [ProtoInclude(1100, typeof(DataDrivenAbilityActionDodgeUnit))]
    [ProtoInclude(1200, typeof(DataDrivenAbilityActionAnimationParameterAction))]
    [ProtoInclude(1300, typeof(DataDrivenAbilityActionAddMovementLock))]
    [ProtoInclude(1400, typeof(DataDrivenAbilityActionRemoveMovementLock))]
    [ProtoInclude(1500, typeof(DataDrivenAbilityActionDebugLog))]
    [ProtoInclude(1600, typeof(DataDrivenAbilityActionSwapSkin))]
    [ProtoInclude(1700, typeof(DataDrivenAbilityActionSwapAbility))]
    [ProtoInclude(1800, typeof(DataDrivenAbilityActionRandomChanceAction))]
    public class DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public string name { get; set; }
    }
}
