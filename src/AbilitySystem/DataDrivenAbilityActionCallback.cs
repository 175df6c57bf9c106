/*
 * Binds one action to the event that triggers it, with a list of extra strings that the
 * constructor starts empty so a new callback never has a null list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionCallback
    {
        [ProtoMember(1)]
        public DataDrivenAbilityEvent triggerEvent { get; set; }
        [ProtoMember(2)]
        public DataDrivenAbilityActionBase callback { get; set; }
        [ProtoMember(3)]
        public List<string> extraData { get; set; }

        public DataDrivenAbilityActionCallback()
        {
            extraData = new List<string>();
        }
    }
}
