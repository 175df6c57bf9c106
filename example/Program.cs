/*
 * Runs one server round end to end against in-memory game data. It fills GameMetaData with
 * globals, a unit, a loot table and a crate, then builds a player's item from the unit's template,
 * prices it, rolls a boss drop, and opens the crate into a default account. Last, it writes the
 * account with TypeModelSerializer and reads it back. Every later step reads the same meta and
 * globals objects, so the setup statements must run first. Results are printed, not checked.
 */
using System;
using System.Collections.Generic;
using TorlaNex.RocketBoy.Contracts;

// A game server's round: build the game data, give a new player an item, price it, open a crate,
// store the account and read it back.
var meta = new GameMetaData { version = "example", globals = new GameDataGlobals() };
var globals = meta.globals;
globals.xpScalar = 1.5f;
// Default rarity odds used when no class drop applies: 70 for Tier0 and 30 for Tier1.
globals.defaultItemRarityChances[ItemRarity.Tier0] = 70;
globals.defaultItemRarityChances[ItemRarity.Tier1] = 30;
// Bosses drop Tier1 with chance 1, which lies inside the boots' Tier0 to Tier1 range, so the boss
// roll below can choose the boots.
globals.unitDropChances[UnitClassType.Boss] = new List<LootDropChance> { new LootDropChance { classType = UnitClassType.Boss, rarity = ItemRarity.Tier1, dropChance = 1f } };
// By the rule the price tests pin, an item with one stat at level 1 and Tier0 sells for 1 x 10 x 1
// x 2 x 1 = 20 under these scalers.
globals.itemSellPropertyScaler = 10f;
globals.itemSellLevelScaler = 2f;
globals.itemBuyPropertyScaler = 40f;
globals.itemBuyLevelScaler = 2f;
globals.itemSellRarityMod[ItemRarity.Tier0] = 1f;
globals.itemSellRarityMod[ItemRarity.Tier1] = 1.5f;
globals.itemBuyRarityMod[ItemRarity.Tier0] = 1f;
globals.itemBuyRarityMod[ItemRarity.Tier1] = 1.5f;

// Template item owned by the unit; each player gets a copy of it, so the template's own stats are
// never changed.
var blaster = new CharacterLootedItem { name = "Blaster", slotType = EquipmentSlotType.Weapon };
var damage = new LootedItemStat { stat = UnitStatType.STAT_DAMAGE_NORMAL };
damage.values.Add(new LootedItemStatValue { applyType = StatApplyType.ADD, value = 12f });
blaster.itemBaseStats.Add(new ItemTierLevelingData { baseStat = damage });
var unit = new UnitData { id = 17, name = "Rookie" };
unit.baseStats.Add(new KeyValuePair<UnitStatType, float>(UnitStatType.STAT_BASE_HEALTH, 100f));
unit.baseStats.Add(new KeyValuePair<UnitStatType, float>(UnitStatType.STAT_SPEED, 3f));
unit.characterItems.Add(blaster);
meta.units[unit.id] = unit;

var boots = new LootTableItem { id = 10, name = "Boots", slotType = EquipmentSlotType.Boots, minRarity = ItemRarity.Tier0, maxRarity = ItemRarity.Tier1 };
meta.lootTableItems[boots.id] = boots;
meta.lootTables[1] = new LootTable { id = 1, name = "Boss loot", itemIds = { boots.id } };
var crate = new PurchasableItemCrate { id = 100, name = "Starter crate" };
crate.costs.Add(new PurchaseCost { currencyType = CurrencyType.Hard, amount = 20 });
var group = new PurchasableItemCrateItemGroup();
group.possibleItems.Add(new ItemInfo { itemType = ItemType.Currency, currencyType = CurrencyType.Soft, currencyAmount = 50 });
// One chance for the group's only choice, so this group can only give the 50 soft currency.
group.possibleItemChances.Add(1);
crate.itemGroups.Add(group);
// The second group holds the boots and has no chance entries.
crate.itemGroups.Add(new PurchasableItemCrateItemGroup { possibleItems = { new ItemInfo { itemType = ItemType.LootedItem, itemId = boots.id } } });
meta.purchasableItemCrates[crate.id] = crate;
// GetCost reads the crate's cost in one currency, 20 hard here.
Console.WriteLine($"Game data: unit {unit}, loot table {meta.lootTables[1]}, crate {crate} costing {crate.GetCost(CurrencyType.Hard)} hard");

// Copying leaves the unit's template untouched. The copy gets a fresh id and its owner, then its
// stat rows are built from the template's tier data, and RefreshData sets its level from its
// experience.
var item = TypeModelSerializer.Copy(unit.characterItems[0]);
item.id = Guid.NewGuid();
item.assignedUnit = unit.id;
item.CreateBaseStats(meta, null);
item.RefreshData(globals);
// The damage comes from the template's ADD 12 stat, which needs no strength.
Console.WriteLine($"Created {item.name}: level {item.level}, {item.rarity}, damage {StatFunctions.GetItemStatValue(UnitStatType.STAT_DAMAGE_NORMAL, item)}");
Console.WriteLine($"Priced: sells for {StatFunctions.GetSellPrice(item, globals)}, buys for {StatFunctions.GetBuyPrice(item, globals)} or {StatFunctions.GetBuyPriceGSM(item, globals)} premium");

// The table keeps only items whose rarity range meets the boss drops, and the drop takes its
// rarity from those drops, here Tier1.
var bossDrop = meta.lootTables[1].ChooseRandomItem(UnitClassType.Boss, meta).CreateLootedItem(UnitClassType.Boss, 5, meta);
// The looted item has no name of its own, so the loot table item's name is printed.
Console.WriteLine($"Boss dropped {boots.name} of {bossDrop.rarity}");

var account = PlayerData.GenerateDefaultAccount();
account.playerIdentifier = "player-1";
// The inventory is keyed by item id, so each item needs its own Guid.
account.inventory[item.id] = item;
account.inventory[bossDrop.id] = bossDrop;
// The crate is given the unit's level; each reward is either a currency amount or a looted item.
foreach (var reward in crate.OpenCrate(new List<int> { account.GetUnitLevel(unit.id, globals) }, meta))
{
    if (reward is PurchaseCost coins)
    {
        Console.WriteLine($"Crate gave {coins.amount} {coins.currencyType}");
        // Currency is added by reading the balance and writing back the sum.
        account.SetCurrency(coins.currencyType, account.GetCurrency(coins.currencyType) + coins.amount);
    }
    else if (reward is LootedItem loot)
    {
        Console.WriteLine($"Crate gave {meta.lootTableItems[loot.sourceLootItemId].name} of {loot.rarity}");
        account.inventory[loot.id] = loot;
    }
}

// Writes the account to bytes and reads a separate copy back, so stored shows only what survives
// serialization.
var bytes = TypeModelSerializer.Serialize(account);
var stored = TypeModelSerializer.Deserialize<PlayerData>(bytes);
Console.WriteLine($"Account written in {bytes.Length} bytes and read back: {stored.inventory.Count} items, {stored.GetCurrency(CurrencyType.Soft)} soft");
foreach (var owned in stored.inventory.Values)
    Console.WriteLine($"  {owned.GetType().Name} {owned.name ?? meta.lootTableItems[owned.sourceLootItemId].name}: {owned.rarity}, level {owned.level}, {owned.stats.Count} stats, sells for {StatFunctions.GetSellPrice(owned, globals)}");
