/*
 * Serializable ability action that carries an animation parameter name, an integer parameter value
 * and a duration, stored as protobuf-net members 1 to 3.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionAnimationParameterAction : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public String parameterName { get; set; }
        [ProtoMember(2)]
        public Int32 parameterValue { get; set; }
        [ProtoMember(3)]
        public Single duration { get; set; }
    }
}
