/*
 * Serializable ability action that names an animation event, a timeout value and the nested action
 * tied to them, each under a fixed protobuf-net member number.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionDelayedAnimationAction : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public String animationEventName { get; set; }
        [ProtoMember(2)]
        public Single timeout { get; set; }
        [ProtoMember(3)]
        public DataDrivenAbilityActionBase action { get; set; }
    }
}
