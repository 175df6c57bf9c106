/*
 * Holds one player's room properties keyed by PlayerProperty, using the same wrapper, byte-hash
 * comparer and chainable set/get pattern as NetRoomDataModel.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract()]
    public class NetRoomPlayerData
    {
        [ProtoMember(1)]
        public Guid playerId { get; set; }

        [ProtoMember(2)]
        public Dictionary<PlayerProperty, GenericMessageData> properties { get; set; }

        public NetRoomPlayerData()
        {
            properties = new Dictionary<PlayerProperty, GenericMessageData>(Comparers.Create<PlayerProperty>((PlayerProperty x, PlayerProperty y) => x == y, (PlayerProperty x) => ((byte)x).GetHashCode()));
        }

        /// <summary>
        /// One TryGetValue serves both the check and the fetch; it then either mutates the found
        /// wrapper's data or adds a new wrapper.
        /// </summary>
        public NetRoomPlayerData SetProperty(PlayerProperty key, object value)
        {
            GenericMessageData genDataValue = null;
            if (!properties.TryGetValue(key, out genDataValue))
            {
                genDataValue = new GenericMessageData(value);
                properties.Add(key, genDataValue);
            }
            else
            {
                genDataValue.data = value;
            }
            return this;
        }

        /// <summary>
        /// Returns default(T) when the key is absent; otherwise it casts the stored object to T,
        /// which throws if the types differ.
        /// </summary>
        public T GetProperty<T>(PlayerProperty key)
        {
            GenericMessageData genDataValue = null;
            if (properties.TryGetValue(key, out genDataValue))
            {
                return (T)genDataValue.data;
            }
            return default(T);
        }
    }
}
