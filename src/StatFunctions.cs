/*
 * Derives levels, XP, prices and unit stat values from game globals, metadata and item data. XP
 * queries go through GetXPForLevel, which rebases StatFormulas.ScaleXP so that level 1 needs 0 XP.
 * Damage goes through ScaleDamage with an affiliation scalar. Stat totals combine item stats, unit
 * base stats and ability modifiers, and GetPerkValue applies slotted perks to any base value.
 * Every method is static and reads its inputs without changing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorlaNex.RocketBoy.Utilities;

namespace TorlaNex.RocketBoy.Contracts
{
    public static class StatFunctions
    {
        public static Int32 GetLevelFromXP(Int32 experience, GameDataGlobals globals)
        {
            // Counts up from level 1 while experience still reaches that level's total, then steps
            // back one. With base 100 and scalar 1.5, levels 1 to 3 need 0, 79 and 199, so 100 XP
            // stops at 3 and returns 2. Negative XP returns 1, and the loop ends only once the XP
            // curve rises above experience.
            Int32 level = 1;

            while (experience >= GetXPForLevel(level, globals))
                level += 1;

            return Math.Max(level - 1, 1);
        }

        public static Int32 GetXPToReachLevel(Int32 startLevel, Int32 endLevel, GameDataGlobals globals)
        {
            Int32 startXP = GetXPForLevel(startLevel, globals);
            Int32 endXP = GetXPForLevel(endLevel, globals);
            // Difference of cumulative totals, so the result is negative when endLevel is below
            // startLevel; with the numbers above, going from level 2 to 3 takes 199-79=120.
            return endXP - startXP;
        }

        public static Int32 GetXPForLevel(Int32 level, GameDataGlobals globals)
        {
            //We want to calculate the total exp of a level and subtract the exp needed for the initial level 1
            //We subtract this so we start the XP at 0 as a level 1 would start and work our way up from there
            return (StatFormulas.ScaleXP(globals.basePlayerXP, level, globals.xpScalar)) - (StatFormulas.ScaleXP(globals.basePlayerXP, 1.0f, globals.xpScalar));
        }

        public static Int32 GetXPForKill(UnitClassType classType, GameDataGlobals globals)
        {
            // Treats classType as flags. Each listed value whose bits all lie within classType
            // adds its own amount, so a type combining two flags earns both amounts; a value of 0,
            // if listed, always matches.
            Int32 xp = 0;
            foreach (UnitClassType type in EnumData<UnitClassType>.values)
            {
                if ((type & classType) == type)
                    xp += globals.unitKillXPAmounts[type];
            }

            return xp;
        }

        public static Int32 GetSellPrice(LootedItem item, GameDataGlobals globals)
        {
            // Stat count times property scaler, times level times level scaler, times rarity mod.
            // For example, 3 stats at scaler 2, level 5 at scaler 1 and rarity 1.5 give 45. Items
            // with no stats or level 0 price at 0, strength stays fixed at 1, and Math.Round
            // rounds halves to even.
            Single itemSellValue = item.stats.Count * globals.itemSellPropertyScaler;
            Single itemSellLevel = item.level * globals.itemSellLevelScaler;
            Single itemSellStrength = 1.0f;
            Single itemSellRarity = globals.itemSellRarityMod[item.rarity];

            return (Int32)Math.Round(itemSellValue * itemSellStrength * itemSellLevel * itemSellRarity);
        }

        public static Int32 GetBuyPrice(LootedItem item, GameDataGlobals globals)
        {
            // Same shape as GetSellPrice, using the buy scalers and the buy rarity table.
            Single itemBuyValue = item.stats.Count * globals.itemBuyPropertyScaler;
            Single itemBuyLevel = item.level * globals.itemBuyLevelScaler;
            Single itemBuyStrength = 1.0f;
            Single itemBuyRarity = globals.itemBuyRarityMod[item.rarity];

            return (Int32)Math.Round(itemBuyValue * itemBuyStrength * itemBuyLevel * itemBuyRarity);
        }

        public static Int32 GetBuyPriceGSM(LootedItem item, GameDataGlobals globals)
        {
            // Rounds up after scaling the already rounded credit price, so a buy price of 45 at
            // scalar 0.1 gives 4.5 and then 5.
            return (Int32)Math.Ceiling(GetBuyPrice(item, globals) * globals.credsToGSMScalar);
        }

        public static float GetPlayerUnitStatValue(UnitStatType stat, Int32 unitId, GameMetaData metaData, List<LootedItem> items)
        {
            // multiplier collects flat item bonuses and percentMultiplier collects their
            // percentage parts, summed over every matching stat line on every item.
            float multiplier = 0.0f;
            float percentMultiplier = 0.0f;

            for (int i = 0; i < items.Count; i++)
            {
                LootedItem item = items[i];

                // Add in multipliers from item stat bonuses
                for (int j = 0; j < item.stats.Count; j++)
                {
                    LootedItemStat statInfo = item.stats[j];
                    if (statInfo.stat == stat)
                    {
                        multiplier += statInfo.addValue;
                        percentMultiplier += statInfo.multValue;
                    }
                }
            }

            // Apply stat addition
            multiplier += multiplier * percentMultiplier;

            // Add base speed after the augments so % augments don't apply to the base speed
            if (stat == UnitStatType.STAT_SPEED)
                multiplier += metaData.globals.globalBaseMoveSpeed;
            else if ((multiplier == 0) && (percentMultiplier != 0))
                multiplier = percentMultiplier;

            // Factor in base stats of the unit
            UnitData unitData = null;
            // An unknown unitId skips base stats, so only item bonuses are returned; duplicate
            // baseStats entries for one stat all add.
            if(metaData.units.TryGetValue(unitId, out unitData))
            {
                for (int i = 0; i < unitData.baseStats.Count; i++)
                {
                    KeyValuePair<UnitStatType, float> statInfo = unitData.baseStats[i];
                    if (statInfo.Key == stat)
                    {
                        multiplier += statInfo.Value;
                    }
                }
            }

            // For example, items giving flat 10 and 0.2 percent make 12. Speed then adds a global
            // base of 5 for 17, and a base stat of 3 ends at 20. For other stats, a percent-only
            // bonus of 0.2 with no flat part becomes the value 0.2 before base stats are added.
            return multiplier;
        }

        public static float GetUnitStatValue(UnitStatType stat, Int32 unitLevel, UnitData unitData, GameDataGlobals globals)
        {
            // Sums every baseStats entry for the stat. Health then replaces the sum with
            // ScaleHealth at the unit's level and affiliation scalars, and speed adds the global
            // base move speed truncated to a whole number.
            float val = 0.0f;

            for (int i = 0; i < unitData.baseStats.Count; i++)
            {
                if (unitData.baseStats[i].Key == stat)
                    val += unitData.baseStats[i].Value;
            }

            // Special consideration for health
            switch (stat)
            {
                case UnitStatType.STAT_BASE_HEALTH:
                    float scalar = globals.unitAffiliationHealthScalar[unitData.affiliation];
                    float multiplier = globals.unitAffiliationHealthMultiplier[unitData.affiliation];
                    // The summed base health is truncated before scaling: 100.9 at level 2 with
                    // scalar 0.5 and multiplier 1 is scaled as 100 and gives 400.
                    return StatFormulas.ScaleHealth((Int32)val, unitLevel, scalar, multiplier);
                case UnitStatType.STAT_SPEED:
                    val += (Int32)globals.globalBaseMoveSpeed;
                    break;
            }

            return val;
        }

        public static Int32 GetUnitInherentDamage(Int32 unitLevel, GameMetaData metaData, UnitData unitData)
        {
            // Sums normal damage from the unit's non-swappable weapon abilities, truncates it,
            // then scales it by level. For example, 12.7 becomes 12, and level 3 with scalar 1.1
            // gives ceil(39.6) = 40.
            float damage = 0.0f;

            // Add in damage that is inherent to the unit and not tied to any items or weapon
            for (int i = 0; i < unitData.abilities.Count; i++)
            {
                var ability = metaData.abilityData[unitData.abilities[i]];
                bool weaponDamage = ability.behaviors.HasFlag(AbilitySystem.DataDrivenAbilityBehavior.BEHAVIOR_WEAPON);
                bool isSwapped = ability.behaviors.HasFlag(AbilitySystem.DataDrivenAbilityBehavior.BEHAVIOR_SWAPPABLE);
                if (weaponDamage == true && isSwapped == false)
                    damage += GetAbilityStatValue(UnitStatType.STAT_DAMAGE_NORMAL, ability);
            }

            // Calculate damage scalar and apply it to last
            float damageScalar = metaData.globals.unitAffiliationDamageScalar[unitData.affiliation];
            damage = StatFormulas.ScaleDamage((Int32)damage, unitLevel, damageScalar);

            return (Int32)damage;
        }

        public static float GetUnitStatBonuses(UnitStatType stat, GameMetaData metaData, PlayerUnitData pUnitData, PlayerData pData, Int32 levelBonus = 0)
        {
            // Adds item bonuses for each equipped instance id found in the player's inventory,
            // skipping ids it cannot find, then adds each aura ability's modifier total for the
            // stat.
            float bonus = 0.0f;

            // Gather bonuses from equipped items
            for (int i = 0; i < pUnitData.items.Count; i++)
            {
                Guid instanceId = pUnitData.items[i];

                LootedItem item = null;
                if(pData.inventory.TryGetValue(instanceId, out item))
                {
                    // GetItemStatValue contributes only the first matching stat line of each item.
                    bonus += GetItemStatValue(stat, item);
                }
            }

            // Gather bonuses from permanent unit abilities
            var unitSkills = metaData.units[pUnitData.unitId].abilities;
            for(int i = 0; i < unitSkills.Count; i++)
            {
                var ability = metaData.abilityData[unitSkills[i]];

                // Only concerned about unit skills that are automatically applied
                if ((ability.behaviors & AbilitySystem.DataDrivenAbilityBehavior.BEHAVIOR_AURA) != 0)
                {
                    bonus += GetAbilityStatValue(stat, ability);
                }
            }

            return bonus;
        }

        public static Int32 GetScaledDamage(float value, Int32 unitLevel, GameMetaData metaData, UnitData unitData)
        {
            float damageScalar = metaData.globals.unitAffiliationDamageScalar[unitData.affiliation];
            // The value is truncated before scaling, so 12.7 is scaled as 12, and negative damage
            // keeps its sign through ScaleDamage.
            value = StatFormulas.ScaleDamage((Int32)value, unitLevel, damageScalar);
            return (Int32)value;
        }

        public static Int32 GetScaledSynergyDamage(float value, Int32 unitLevel, GameMetaData metaData, UnitData unitData, AbilitySystem.DataDrivenAbility abilityData)
        {
            // Uses the first SYNERGY_MULTIPLIER entry, or 1 when there is none; scaled damage 40
            // with multiplier 1.5 gives 60, and the product is truncated.
            float scalar = 1.0f;
            for (int j = 0; j < abilityData.specialData.Count; j++)
            {
                if (abilityData.specialData[j].type == AbilitySystem.DataDrivenAbilitySpecialDataType.SYNERGY_MULTIPLIER)
                {
                    scalar = abilityData.specialData[j].value;
                    break;
                }
            }

            return (Int32)(GetScaledDamage(value, unitLevel, metaData, unitData) * scalar);
        }

        public static Int32 GetScaledItemAbilityDamage(float value, LootedItem item, GameMetaData metaData)
        {
            // Truncates toward zero only, so 7.9 gives 7 and -7.9 gives -7.
            return (Int32)value;
        }

        public static float GetItemStatValue(UnitStatType stat, LootedItem item)
        {
            // Returns the value of the first stat line that matches, ignoring later duplicates,
            // and 0 when none matches; unlike GetPlayerUnitStatValue it reads value rather than
            // addValue and multValue.
            for (int j = 0; j < item.stats.Count; j++)
            {
                LootedItemStat statInfo = item.stats[j];

                if (statInfo.stat == stat)
                    return statInfo.value;
            }

            return 0.0f;
        }

        public static float GetAbilityStatValue(UnitStatType stat, AbilitySystem.DataDrivenAbility ability)
        {
            // Sums per modifier, so percentages in one modifier scale only that modifier's own
            // constants.
            float statVal = 0.0f;

            // Gather bonuses from the ability's modifiers
            for (int l = 0; l < ability.modifiers.Count; l++)
            {
                statVal += GetAbilityModifierStatValue(stat, ability.modifiers[l]);
            }

            return statVal;
        }

        public static float GetAbilityModifierStatValue(UnitStatType stat, AbilitySystem.DataDrivenAbilityModifier mod)
        {
            // Constant properties add, and percentage properties sum into one factor applied to
            // the constant total; other apply types are ignored. Constants 10 and 5 with 0.2 give
            // 15 + 3 = 18, while percentages alone give 0.
            float statVal = 0.0f;
            float statMultVal = 0.0f;

            for (int k = 0; k < mod.properties.Count; k++)
            {
                var prop = mod.properties[k];

                if (prop.type == stat)
                {
                    if (prop.applyType == StatApplyType.CONSTANT)
                        statVal += prop.value;
                    else if (prop.applyType == StatApplyType.PERCENTAGE)
                        statMultVal += prop.value;
                }
            }

            return statVal + (statVal * statMultVal);
        }

        public static float GetPerkValue(float input, AbilityPerkType type, List<AbilitySystem.DataDrivenAbilityPerk> abilityPerks, Dictionary<AbilityPerkSlot, Int32> perks)
        {
            // Return default value if no perks available
            if (perks == null)
                return input;

            // Immediately add to value calculation, multiple by the number of times per perk slot the perk is slotted
            float constantVal = 0;
            // Increase percentage calculation, multiply by the number of times per perk slot the perk is slotted
            float percentageVal = 0;

            // Sum up the bonuses of every slotted perk of the requested type
            foreach (var slotAndAmount in perks)
            {
                for (int i = 0; i < abilityPerks.Count; i++)
                {
                    var abilityPerk = abilityPerks[i];
                    // Every ability perk in a slotted slot with the requested type counts, so two
                    // matching perks in one slot both add, each times that slot's count.
                    if (slotAndAmount.Key == abilityPerk.slot && abilityPerk.type == type)
                    {
                        if (abilityPerk.applyType == StatApplyType.CONSTANT)
                            constantVal += abilityPerk.value * slotAndAmount.Value;
                        else if (abilityPerk.applyType == StatApplyType.PERCENTAGE)
                            percentageVal += abilityPerk.value * slotAndAmount.Value;
                    }
                }
            }

            // Constants apply before the percentage: input 4 with constant 1 slotted twice and
            // 0.25 slotted once gives 6, then 7.5; an empty perks dictionary returns input.
            return input + constantVal + ((input + constantVal) * percentageVal);
        }
    }
}
