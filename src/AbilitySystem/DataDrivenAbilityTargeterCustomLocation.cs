/*
 * One fixed point, x, y and z, with a pointRadius and a childName; DataDrivenAbilityTargeterShape
 * keeps a list of these for its CUSTOM_POSITIONS shape.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityTargeterCustomLocation
    {
        [ProtoMember(1)]
        public float x { get; set; }
        [ProtoMember(2)]
        public float y { get; set; }
        [ProtoMember(3)]
        public float z { get; set; }
        [ProtoMember(4)]
        public float pointRadius { get; set; }
        [ProtoMember(5)]
        public string childName { get; set; }
    }
}
