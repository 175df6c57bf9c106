namespace TorlaNex.RocketBoy.Contracts
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A chat room where players can chat
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class ChatRoom
    {
        /// <summary>
        /// The id of the chat room
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public string id { get; set; }
        /// <summary>
        /// The messages that are in a chat
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public List<ChatMessage> messages { get; set; }
        /// <summary>
        /// The user count of a chat room
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public int userCount { get; set; }
        /// <summary>
        /// The chat room type
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public ChatRoomType type { get; set; }

        /// <summary>
        /// An empty list, not null, for rooms without messages.
        /// </summary>
        public ChatRoom() { this.messages = new List<ChatMessage>(); }

        /// <summary>
        /// Id string of the global room. Being static and not a ProtoMember, it is shared
        /// process-wide and never serialized.
        /// </summary>
        public static string globalChatRoom = "00000000-0000-0000-0000-000000000001";
    }
}
