/*
 * Pairs a unit id with a synergy ability id; DataDrivenAbility keeps a list of these.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilitySynergy
    {
        [ProtoMember(1)]
        public int unitId { get; set; }
        [ProtoMember(2)]
        public int synergyAbilityId { get; set; }
    }
}
