/*
 * Serializable curve made of keyframes, each with a time, a value, two tangents and an integer
 * tangent mode; the curve hashes its keyframes by folding each float field into a running product.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityCurveKeyframe
    {
        [ProtoMember(1)]
        public Single time { get; set; }
        [ProtoMember(2)]
        public Single value { get; set; }
        [ProtoMember(3)]
        public Single inTangent { get; set; }
        [ProtoMember(4)]
        public Single outTangent { get; set; }
        [ProtoMember(5)]
        public Int32 tangentMode { get; set; }
    }

    [ProtoContract]
    public class DataDrivenAbilityCurve
    {
        [ProtoMember(1)]
        public List<DataDrivenAbilityCurveKeyframe> keyframes { get; set; }

        public DataDrivenAbilityCurve()
        {
            // Starting empty keeps keyframes non-null, so GetHashCode on a fresh curve returns 0
            // instead of failing.
            this.keyframes = new List<DataDrivenAbilityCurveKeyframe>();
        }

        public override int GetHashCode()
        {
            // Each field f multiplies the running value by 1+f, starting from the keyframe count.
            // One keyframe with time 1 and all other fields 0 gives 1, then 2. Any field equal to
            // -1 drives the result to 0, and tangentMode does not take part in the hash.
            Single hashCode = this.keyframes.Count;
            for (int i = 0; i < this.keyframes.Count; i++)
            {
                hashCode += (hashCode) * this.keyframes[i].time;
                hashCode += (hashCode) * this.keyframes[i].value;
                hashCode += (hashCode) * this.keyframes[i].inTangent;
                hashCode += (hashCode) * this.keyframes[i].outTangent;
            }

            return (Int32)hashCode;
        }
    }
}
