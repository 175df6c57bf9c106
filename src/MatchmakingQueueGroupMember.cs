 namespace TorlaNex.RocketBoy.Contracts
{

    /// <summary>
    /// Declares only protobuf-net serialization, without [Serializable]; its tag numbers must stay
    /// fixed to read existing data.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class MatchmakingQueueGroupMember
    {
        /// <summary>
        /// The player ID
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public string playerId { get; set; }
        
        [ProtoBuf.ProtoMember(2)]
        public string displayName { get; set; }
        
        /// <summary>
        /// True if this member is ready
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public bool ready { get; set; }

        /// <summary>
        /// The selected unit
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public int selectedUnit { get; set; }
    }
}
