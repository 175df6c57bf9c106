using System;
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class WireFormatTests
{
    [Fact]
    public void GameDataAndAccountKeepTheirSubtypesOverTheWire()
    {
        var meta = TestData.Meta();
        var account = PlayerData.GenerateDefaultAccount();
        var aura = (LootedPartyAura)meta.partyAuras[TestData.AuraId].GetLootedItem(meta);
        account.inventory[aura.id] = aura;

        var metaBack = TestData.RoundTrip(meta);
        var accountBack = TestData.RoundTrip(account);

        var unit = Assert.IsType<UnitData>(metaBack.units[TestData.UnitId]);
        Assert.Equal("Rookie", unit.name);
        Assert.Equal(TestData.Affiliation, unit.affiliation);
        Assert.Equal(100f, unit.baseStats[0].Value);
        Assert.Equal(0.5f, metaBack.globals.unitAffiliationHealthScalar[TestData.Affiliation]);
        var auraBack = Assert.IsType<LootedPartyAura>(accountBack.inventory[aura.id]);
        Assert.Equal(TestData.AuraId, auraBack.partyAuraDataId);
        Assert.Equal(EquipmentSlotType.Invalid, auraBack.equippedSlot);
    }
}
