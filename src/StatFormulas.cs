/*
 * Pure float formulas that round up to integers with Math.Ceiling; StatFunctions uses the health,
 * damage and XP formulas with scalars taken from the game globals.
 */
using System;

namespace TorlaNex.RocketBoy.Contracts
{
    /** <summary>Provides a class for collecting various formulas for a unit's stats.</summary>
    */
    public static class StatFormulas
    {
        public static Int32 ScaleHealth(float baseHealth, float level, float scalar, float multiplier)
        {
            // A linear term plus a quadratic term: base 100, level 2, scalar 0.5 and multiplier 1
            // give 200 + 100*4*1*0.5 = 400.
            return (Int32)Math.Ceiling(baseHealth * level + ((baseHealth * (level * level * multiplier)) * scalar));
        }

        public static Int32 ScaleDamage(float baseDamage, float level, float scalar)
        {
            Int32 negativeMod = baseDamage < 0 ? -1 : 1;
            // The magnitude is rounded up and then the sign of baseDamage is restored: base -10 at
            // level 1.5 and scalar 1.1 gives |-16.5|, rounded to 17, then -17. The sign of level
            // or scalar is not kept.
            return (Int32)Math.Ceiling(Math.Abs(level * (baseDamage * scalar))) * negativeMod;
        }

        public static Int32 ScaleXP(float baseXP, float level, float scalar)
        {
            if (level <= 0)
                return (Int32)baseXP;

            // Recurses once per whole level down to 0 or below. With base 100 and scalar 1.5,
            // level 0 gives 100, level 1 gives ceil(1.5*101)=152, and level 2 gives
            // ceil(1.5*154)=231.
            return (Int32)Math.Ceiling(scalar * (level + ScaleXP(baseXP, level - 1.0f, scalar)));
        }

        public static Int32 ScaleItemAbilityDamage(float baseDmg, float level, float scalar)
        {
            return ScaleDamage(baseDmg, level, scalar);
        }

        public static Int32 CalcSellItem(float level, float rarityMod, float properties, float scalar)
        {
            return (Int32)Math.Ceiling(level * rarityMod * properties * scalar);
        }

        public static Int32 CalcBuyItem(float level, float rarityMod, float properties, float scalar)
        {
            float mult = level * rarityMod * properties;
            // Buy price squares the level, rarity and property product before scaling, while sell
            // price stays linear; product 60 at scalar 1 sells for 60 and buys for 3600.
            return (Int32)Math.Ceiling(mult * mult * scalar);
        }
    }
}
