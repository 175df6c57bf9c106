namespace TorlaNex.RocketBoy.Contracts
{
    using System;
    using System.Collections.Generic;
    using TorlaNex.RocketBoy.Utilities;
	
    /// <summary>
    /// Tags 1 to 6 fix the wire layout; new fields need new, unused tag numbers.
    /// </summary>
    [Serializable]
    [ProtoBuf.ProtoContract]
    public class NewsFeedItem
    {
        #region Public members

        /// <summary>
        /// The id of the post
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public Guid postId { get; set; }

        /// <summary>
        /// The post time. Guaranteed that this is at DateTime.Kind.UTC
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public DateTime postTime { get; set; }

        /// <summary>
        /// The expire time. Guaranteed that this is at DateTime.Kind.UTC
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public DateTime expireTime { get; set; }

        /// <summary>
        /// The localized titles : (Key=language, Value=title). Key will be in ISO 639-1 format.
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public Dictionary<string, string> localizedTitles { get; set; }

        /// <summary>
        /// The localized content : (Key=language, Value=content). Key will be in ISO 639-1 format.
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public Dictionary<string, string> localizedContent { get; set; }

        /// <summary>
        /// Url to the post image
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public string imageUrl { get; set; }
		
        #endregion
		
        #region Constructor
        /// <summary>
        /// Both dictionaries compare language keys with Comparers.String rather than the default
        /// comparer, and start empty so a post with no translations still has non-null maps.
        /// </summary>
        public NewsFeedItem () { this.localizedTitles = new Dictionary<string, string>(Comparers.String); this.localizedContent = new Dictionary<string, string>(Comparers.String); }
        #endregion
    }
}
