namespace TorlaNex.RocketBoy.Contracts
{
    using System;

    /// <summary>
    /// A chat message with the content
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class ChatMessage
    {
        /// <summary>
        /// The id of the message
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Guid messageId { get; set; }
        /// <summary>
        /// Who sent the message
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public string senderId { get; set; }
        /// <summary>
        /// The time the message was sent
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public DateTime sendTime { get; set; }
        /// <summary>
        /// The chat room that the message was sent to
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public string chatRoomId { get; set; }
        /// <summary>
        /// The message sender's display name
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public string senderDisplayName { get; set; }
        /// <summary>
        /// The language of the message
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public int language { get; set; }
        /// <summary>
        /// The message content
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public string message { get; set; }
    }
}
