/*
 * Serializable unit definition extending PurchasableItem that StatFunctions reads. baseStats is a
 * list of stat and value pairs, and every entry for a stat is summed. abilities holds ids looked
 * up in the ability data, and affiliation selects the health and damage scalars from the globals.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract]
    public class UnitData : PurchasableItem
    {
        [ProtoMember(1)]
        public string name { get; set; }
        [ProtoMember(2)]
        public bool npc { get; set; }
        [ProtoMember(3)]
        [ShowPropertyBool("npc", ShowPropertyOp.Equals, "false")]
        public bool hiredByDefault { get; set; }
        [ProtoMember(4)]
        public UnitAffiliation affiliation { get; set; }
        [ProtoMember(5)]
        public ObjectClassification classification { get; set; }
        [ProtoMember(6)]
        public UnitClassType classType { get; set; }
        [ProtoMember(7)]
        public WorldZone associatedZones { get; set; }
        [ProtoMember(8)]
        public UnitFlags unitFlags { get; set; }
        [ProtoMember(9)]
        public Boolean wormholeUnit { get; set; }
        [ProtoMember(10)]
        public Int32 abilityQueueSize { get; set; }
        [ProtoMember(11)]
        public List<KeyValuePair<UnitStatType, float>> baseStats { get; set; }
        [ProtoMember(12)]
        public List<SkinData> skins { get; set; }
        [ProtoMember(13)]
        [ReflectionSearchableMeta("abilityData")]
        public List<Int32> abilities { get; set; }
        [ProtoMember(14)]
        [ReflectionSearchableMeta("lootTables")]
        public List<Int32> lootTables { get; set; }
        [ProtoMember(15)]
        [ReflectionSearchableMeta("lootTableItems")]
        public List<Int32> startingItems { get; set; }
        [ProtoMember(16)]
        public Single menuScale { get; set; }
        [ProtoMember(17)]
        public List<CharacterLootedItem> characterItems { get; set; }
        [ProtoMember(18)]
        public Int32 storyMissionUnlock { get; set; }
        [ProtoMember(19)]
        public Single unlockCostPercentage { get; set; }

        /// <summary>
        /// All six lists start empty rather than null. protobuf-net runs this constructor before
        /// reading, so deserialized entries are appended to empty lists, and stat loops work on a
        /// fresh instance.
        /// </summary>
        public UnitData()
        {
            this.abilities = new List<int>();
            this.lootTables = new List<int>();
            this.skins = new List<SkinData>();
            this.baseStats = new List<KeyValuePair<UnitStatType, float>>();
            this.startingItems = new List<int>();
            // Because 1 is set before deserialization runs, a unit whose data carries no menuScale
            // keeps a scale of 1.
            this.menuScale = 1;
            this.characterItems = new List<CharacterLootedItem>();
        }

        public override String ToString()
        {
            // Formats as the id, a colon and a space, then the name; id 7 named Scout gives "7:
            // Scout".
            return this.id + ": " + this.name;
        }
    }
}
