/*
 * Two serializable actions with the same shape, one adding and one removing a movement lock; each
 * names the targeter to act on and the lock string under matching member numbers.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionRemoveMovementLock : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public DataDrivenAbilityTargeter target { get; set; }
        [ProtoMember(2)]
        public String lockString { get; set; }
    }

    [ProtoContract]
    public class DataDrivenAbilityActionAddMovementLock : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public DataDrivenAbilityTargeter target { get; set; }
        [ProtoMember(2)]
        public String lockString { get; set; }
    }
}
