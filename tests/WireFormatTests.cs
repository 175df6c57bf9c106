/*
 * Tests the protobuf-net wire format through TypeModelSerializer. Game metadata, an account and
 * the global game state come back from a round trip with their concrete subtypes intact.
 * Length-prefixed messages read back one per call. Copy makes a deep copy and Merge writes into
 * the target it is given. A model set with SetSerializer is used until it is reset with null.
 */
using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using TorlaNex.RocketBoy.Contracts;
using TorlaNex.RocketBoy.Contracts.AbilitySystem;
using Xunit;

public class WireFormatTests
{
    [Fact]
    public void GameDataAndAccountKeepTheirSubtypesOverTheWire()
    {
        var meta = TestData.Meta();
        var ability = new DataDrivenAbility { id = 5, name = "Dodge" };
        // The callback's concrete dodge subtype must come back as that type, not as the base
        // callback.
        ability.callbacks.Add(new DataDrivenAbilityActionCallback { callback = new DataDrivenAbilityActionDodgeUnit { name = "roll", distance = 4f } });
        meta.abilityData[ability.id] = ability;
        meta.quests[1] = new Quest { id = 1, actions = { { 1, new QuestAction { itemReward = new RewardBoost { id = 4, xpMultiplier = 2f } } } } };
        meta.sales[1] = new SaleData { id = 1, saleItems = { new SaleItemData { discountPercent = 0.1f, discountedCurrencies = { CurrencyType.Hard } } } };
        var state = new GlobalGameState { playersOnline = 3, wormholeState = new WormholeState { requiredTokens = 2, currentTokens = 2 } };
        var account = PlayerData.GenerateDefaultAccount();
        // The aura's looted item is a LootedPartyAura; the round trip must keep that subtype and
        // its aura data id.
        var aura = (LootedPartyAura)meta.partyAuras[TestData.AuraId].GetLootedItem(meta);
        account.inventory[aura.id] = aura;

        // Uses the overload that takes a runtime type, next to the generic RoundTrip.
        var metaBack = (GameMetaData)TypeModelSerializer.Deserialize(TypeModelSerializer.Serialize(meta), typeof(GameMetaData));
        var accountBack = TestData.RoundTrip(account);
        var stateBack = TestData.RoundTrip(state);

        var unit = Assert.IsType<UnitData>(metaBack.units[TestData.UnitId]);
        Assert.Equal("Rookie", unit.name);
        Assert.Equal(TestData.Affiliation, unit.affiliation);
        Assert.Equal(100f, unit.baseStats[0].Value);
        Assert.Equal(0.5f, metaBack.globals.unitAffiliationHealthScalar[TestData.Affiliation]);
        Assert.Equal("Starter crate", metaBack.purchasableItemCrates[TestData.CrateId].name);
        Assert.Equal(new[] { TestData.LootItemId }, metaBack.lootTables[TestData.LootTableId].itemIds);
        Assert.Equal(2f, Assert.IsType<RewardBoost>(metaBack.quests[1].actions[1].itemReward).xpMultiplier);
        Assert.Equal(CurrencyType.Hard, metaBack.sales[1].saleItems[0].discountedCurrencies[0]);
        // Completed is derived from the tokens, so it holds after the round trip without being set
        // directly.
        Assert.True(stateBack.wormholeState.completed);
        var dodge = Assert.IsType<DataDrivenAbilityActionDodgeUnit>(metaBack.abilityData[5].callbacks[0].callback);
        Assert.Equal(4f, dodge.distance);
        var auraBack = Assert.IsType<LootedPartyAura>(accountBack.inventory[aura.id]);
        Assert.Equal(TestData.AuraId, auraBack.partyAuraDataId);
        // The aura made by GetLootedItem reports Invalid as its equipped slot, and that value
        // survives the round trip.
        Assert.Equal(EquipmentSlotType.Invalid, auraBack.equippedSlot);
    }

    [Fact]
    public void LengthPrefixedMessagesAreReadOneAtATime()
    {
        var stream = new MemoryStream();
        Serializer.SerializeWithLengthPrefix(stream, new PurchaseCost { amount = 1 }, PrefixStyle.Base128);
        Serializer.SerializeWithLengthPrefix(stream, new PurchaseCost { amount = 2 }, PrefixStyle.Base128);
        // Rewinds so reading starts at the first length prefix.
        stream.Position = 0;

        // Each call consumes one prefix and its message, leaving the stream at the next one.
        Assert.Equal(1, TypeModelSerializer.Deserialize<PurchaseCost>(stream, PrefixStyle.Base128).amount);
        Assert.Equal(2, TypeModelSerializer.Deserialize<PurchaseCost>(stream, PrefixStyle.Base128).amount);
    }

    [Fact]
    public void CopyIsDeepAndMergeWritesOnlyTheSourcesSetFields()
    {
        var stat = new LootedItemStat { stat = UnitStatType.STAT_SPEED };
        stat.values.Add(new LootedItemStatValue { value = 3f });
        var copy = TypeModelSerializer.Copy(stat);
        // Changing the copy's nested value leaves the original at 3, so nested lists are copied as
        // well.
        copy.values[0].value = 9f;
        Assert.Equal(3f, stat.values[0].value);

        var target = new PurchasableItem { id = 4, quantity = 2 };
        // Merge returns the target itself; id takes the source's 7, while quantity, left at its
        // default on the source, keeps 2.
        var merged = TypeModelSerializer.Merge(new PurchasableItem { id = 7 }, target);
        Assert.Same(target, merged);
        Assert.Equal(7, merged.id);
        Assert.Equal(2, merged.quantity);
    }

    [Fact]
    public void AnAssignedModelIsUsedUntilItIsCleared()
    {
        var model = RuntimeTypeModel.Create();
        // The model maps only field x, so y is not written and comes back as 0.
        model.Add(typeof(SerializedVector3), false).Add(1, "x");
        var point = new SerializedVector3 { x = 1f, y = 2f };
        try
        {
            TypeModelSerializer.SetSerializer(model);
            Assert.Equal(0f, TestData.RoundTrip(point).y);
        }
        finally
        {
            // Null restores the default model; it runs in finally so a failed assertion cannot
            // leave the custom model active for other tests.
            TypeModelSerializer.SetSerializer(null);
        }
        Assert.Equal(2f, TestData.RoundTrip(point).y);
    }
}
