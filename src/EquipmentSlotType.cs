/*
 * Equipment slots as bit flags: each slot is a distinct power of two so they combine with |, for
 * example Weapon | Boots is 9, and Invalid, 0, means no slot.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    [Flags]
    public enum EquipmentSlotType
    {
        [ProtoEnum]
        Invalid = 0,
        [ProtoEnum]
        Weapon = 1,
        [ProtoEnum]
        Backpack = 2,
        [ProtoEnum]
        Belt = 4,
        [ProtoEnum]
        Boots = 8,
        [ProtoEnum]
        Armor = 16,
        [ProtoEnum]
        PartyAura = 32
    }
}
