/*
 * Wraps another action with a percentChance; the inner action is typed as the base, so it may be
 * any registered action, even another random-chance one.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionRandomChanceAction : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public float percentChance { get; set; }
        [ProtoMember(2)]
        public DataDrivenAbilityActionBase action { get; set; }
    }
}
