using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// Holder so these types are reachable when the serializer is generated; its members are not
    /// meant to be filled.
    /// </summary>
    [ProtoContract]
    public class TypeModelClasses
    {
        // These are just to make sure we include these data types in the generated serializer
        [ProtoMember(1)]
        public Dictionary<MissionRewardSource, Int32> missionRewards { get; set; }
        [ProtoMember(2)]
        public List<MissionCurrencyRewardData> missionCurrency { get; set; }

        [ProtoMember(3)]
        public GenericMessageData[] messageData { get; set; } 
        [ProtoMember(4)]
        public GenericMessageData[] parameters { get; set; }
    }
}
