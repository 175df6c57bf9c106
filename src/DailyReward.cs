/*
 * Protobuf-serializable daily reward entry holding an id, a name and a list of item rewards; the
 * constructor starts the list empty and ToString renders "id: name".
 */
namespace TorlaNex.RocketBoy.Contracts
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    [ProtoBuf.ProtoContract]
    public class DailyReward
    {
        #region Public members

        /// <summary>
        /// The daily reward entry's ID
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public int id { get; set; }
        /// <summary>
        /// The name
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public string name { get; set; }
        /// <summary>
        /// The rewards
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public List<ItemInfo> rewards { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Keeps rewards non-null on a fresh instance so items can be added directly.
        /// </summary>
        public DailyReward() { this.rewards = new List<ItemInfo>(); }

        #endregion

        #region Marshaling

        /// <summary>
        /// For example, id 3 with name "Day 3" gives "3: Day 3"; a null name leaves nothing after
        /// the colon and space.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}", this.id, this.name);
        }

        #endregion

    }
}
