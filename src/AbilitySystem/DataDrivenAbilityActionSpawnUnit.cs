/*
 * Action contract for spawning units of unitID: a count, a cap on how many may exist at once, a
 * spawn radius around spawnCenter, a duration, and a list of ability ids in enabledAbilities,
 * which the constructor starts empty so it is never null on a new instance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionSpawnUnit : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public int unitID { get; set; }
        [ProtoMember(2)]
        public int unitCount { get; set; }
        [ProtoMember(3)]
        public int maxConcurrentSpawned { get; set; }
        [ProtoMember(4)]
        public float spawnRadius { get; set; }
        [ProtoMember(5)]
        public float duration { get; set; }
        [ProtoMember(6)]
        public DataDrivenAbilityTargetLocation spawnCenter { get; set; }
        [ProtoMember(7)]
        [ReflectionSearchableMeta("abilityData")]
        public List<int> enabledAbilities { get; set; }

        public DataDrivenAbilityActionSpawnUnit()
        {
            enabledAbilities = new List<int>();
        }
    }
}
