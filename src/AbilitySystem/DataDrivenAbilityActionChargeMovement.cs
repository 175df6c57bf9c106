/*
 * Serializable ability action describing a charge: a look targeter, a travel distance, whether to
 * stop on hitting a target, and a stun duration for hits on the listed layers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts.AbilitySystem
{
    [ProtoContract]
    public class DataDrivenAbilityActionChargeMovement : DataDrivenAbilityActionBase
    {
        [ProtoMember(1)]
        public DataDrivenAbilityTargeter lookTargeter { get; set; }
        [ProtoMember(2)]
        public Single distance { get; set; }
        [ProtoMember(3)]
        public Boolean stopOnHitTarget { get; set; }
        [ProtoMember(4)]
        public Single stunDuration { get; set; }
        [ProtoMember(5)]
        public List<Int32> stunHitLayers { get; set; }

        public DataDrivenAbilityActionChargeMovement()
        {
            // Starting empty keeps stunHitLayers non-null when no layers are given, and
            // protobuf-net appends deserialized entries to this list.
            this.stunHitLayers = new List<int>();
        }
    }
}
