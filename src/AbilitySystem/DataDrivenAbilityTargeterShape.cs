/*
 * The area of a targeter: a shape type, a range and a size, each a
 * DataDrivenAbilityTargeterFloatValue resolved by its own GetValue, and a list of custom locations
 * that the constructor starts empty. The ShowPropertyBool attributes tie range to any shape but
 * CUSTOM_POSITIONS, size to any but CIRCLE and CUSTOM_POSITIONS, and the location list to
 * CUSTOM_POSITIONS only.
 */
using System.Collections.Generic;
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityTargeterShape
    {
        [ProtoMember(1)]
        public DataDrivenAbilityTargeterShapeType shape { get; set; }
        [ProtoMember(2)]
        [ShowPropertyBool(nameof(shape), ShowPropertyOp.NotEqual, nameof(DataDrivenAbilityTargeterShapeType.CUSTOM_POSITIONS))]
        public DataDrivenAbilityTargeterFloatValue range { get; set; }
        [ProtoMember(3)]
        [ShowPropertyBool(nameof(shape), ShowPropertyOp.NotEqual, nameof(DataDrivenAbilityTargeterShapeType.CIRCLE), nameof(DataDrivenAbilityTargeterShapeType.CUSTOM_POSITIONS))]
        public DataDrivenAbilityTargeterFloatValue size { get; set; }
        [ProtoMember(4)]
        [ShowPropertyBool(nameof(shape), ShowPropertyOp.Equals, nameof(DataDrivenAbilityTargeterShapeType.CUSTOM_POSITIONS))]
        public List<DataDrivenAbilityTargeterCustomLocation> customTargetLocations { get; set; }

        public DataDrivenAbilityTargeterShape()
        {
            customTargetLocations = new List<DataDrivenAbilityTargeterCustomLocation>();
        }
    }
}
