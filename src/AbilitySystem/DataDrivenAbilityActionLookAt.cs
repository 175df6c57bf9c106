/*
 * Action contract holding a targeter for what to look at and a float duration.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionLookAt : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public DataDrivenAbilityTargeter lookTargeter { get; set; }
        [ProtoMember(2)]
        public float duration { get; set; }
    }
}
