/*
 * Extends LootedItem with an aura data id and optional start and end times. The obsolete charges
 * member still occupies tag 1, but any code using it fails to compile.
 */
using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract()]
    public class LootedPartyAura : LootedItem
    {
        [ProtoMember(1)]
        [Obsolete("No longer used", true)]
        public int charges { get; set; }

        [ProtoMember(2)]
        public int partyAuraDataId { get; set; }

        [ProtoMember(3)]
        public DateTime? startTime { get; set; }

        [ProtoMember(4)]
        public DateTime? endTime { get; set; }
    }
}
