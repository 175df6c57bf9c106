/*
 * A float resolved at use time from one of three modes and then adjusted through the Size perk
 * type. GetValue reads only the fields its mode needs: minValue for CONSTANT, minValue and
 * maxValue for RANDOM_RANGE, curve for CURVE, which agrees with the mode tests in the
 * ShowPropertyBool attributes. Sampling a curve is left to the delegate the caller passes in.
 */
using System.Collections.Generic;
using System;
using ProtoBuf;
using TorlaNex.RocketBoy.Utilities;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityTargeterFloatValue
    {
        [ProtoMember(1)]
        public DataDrivenAbilityTargeterFloatValueMode mode { get; set; }
        [ProtoMember(2)]
        [ShowPropertyBool(nameof(mode), ShowPropertyOp.NotEqual, nameof(DataDrivenAbilityTargeterFloatValueMode.CURVE))]
        public float minValue { get; set; }
        [ProtoMember(3)]
        [ShowPropertyBool(nameof(mode), ShowPropertyOp.Equals, nameof(DataDrivenAbilityTargeterFloatValueMode.RANDOM_RANGE))]
        public float maxValue { get; set; }
        [ProtoMember(4)]
        [ShowPropertyBool(nameof(mode), ShowPropertyOp.Equals, nameof(DataDrivenAbilityTargeterFloatValueMode.CURVE))]
        public DataDrivenAbilityCurve curve { get; set; }
        [ProtoMember(5)]
        public List<DataDrivenAbilityPerk> valueAbilityPerks { get; set; }

        public DataDrivenAbilityTargeterFloatValue()
        {
            valueAbilityPerks = new List<DataDrivenAbilityPerk>();
        }

        public float GetValue(Func<DataDrivenAbilityCurve, float> curveSampleFunc, Dictionary<AbilityPerkSlot, int> perks)
        {
            switch (mode)
            {
                case DataDrivenAbilityTargeterFloatValueMode.CONSTANT:
                    return GetPerkValue(minValue, perks);
                case DataDrivenAbilityTargeterFloatValueMode.RANDOM_RANGE:
                    // The range is computed in double; with min 2, max 6 and a draw of 0.25 the
                    // result is 0.25*4+2 = 3 before perks, and if max is below min the negative
                    // range puts the result between them the other way round.
                    var range = (double)maxValue - minValue;
                    var rand = WeightedRandomization.random.NextDouble();
                    return GetPerkValue((float)(rand * range + minValue), perks);
                case DataDrivenAbilityTargeterFloatValueMode.CURVE:
                    return GetPerkValue(curveSampleFunc(curve), perks);
                // Any other mode returns 0 at once, without the perk adjustment.
                default:
                    return 0.0f;
            }
        }

        private float GetPerkValue(float input, Dictionary<AbilityPerkSlot, int> perks)
        {
            return StatFunctions.GetPerkValue(input, AbilityPerkType.Size, valueAbilityPerks, perks);
        }
    }
}
