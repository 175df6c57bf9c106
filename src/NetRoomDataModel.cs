/*
 * Holds a mission room's shared state: used rooms, objective results, per-player data and a
 * property bag keyed by RoomProperty. Each bag value is wrapped in GenericMessageData, and
 * SetProperty and GetProperty are the write and read path for it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [Serializable]
    [ProtoContract()]
    public class NetRoomDataModel
    {
        [ProtoMember(1)]
        public Guid missionId { get; set; }

        [ProtoMember(2)]
        public List<string> usedRooms { get; set; }

        [ProtoMember(3)]
        public List<MissionObjectiveResult> objectives { get; set; }

        [ProtoMember(4)]
        public Dictionary<RoomProperty, GenericMessageData> properties { get; set; }

        [ProtoMember(6)]
        public Dictionary<Guid, NetRoomPlayerData> playerData { get; set; }

        public NetRoomDataModel()
        {
            this.usedRooms = new List<string>();
            this.objectives = new List<MissionObjectiveResult>();
            this.playerData = new Dictionary<Guid, NetRoomPlayerData>();
            // Each new instance gets a fresh random missionId.
            this.missionId = Guid.NewGuid();
            // The comparer compares keys with == and hashes each key by its value cast to byte.
            properties = new Dictionary<RoomProperty, GenericMessageData>(Comparers.Create<RoomProperty>((RoomProperty x, RoomProperty y) => x == y, (RoomProperty x) => ((byte)x).GetHashCode()));
        }

        /// <summary>
        /// Replaces the data of the existing wrapper in place when the key is present, and
        /// otherwise adds a new wrapper. It returns this so calls can be chained.
        /// </summary>
        public NetRoomDataModel SetProperty(RoomProperty key, object value)
        {
            if (!properties.ContainsKey(key))
            {
                properties.Add(key, new GenericMessageData(value));
            }
            else
            {
                properties[key].data = value;
            }
            return this;
        }

        /// <summary>
        /// Casts the stored object straight to T, so a boxed value must be read back as its exact
        /// type: an int stored and read as long throws InvalidCastException. A missing key returns
        /// default(T).
        /// </summary>
        public T GetProperty<T>(RoomProperty key)
        {
            if (properties.ContainsKey(key))
                return (T)properties[key].data;
            return default(T);
        }
    }

    [Serializable]
    [ProtoContract()]
    public class MissionObjectiveResult
    {
        [ProtoMember(1)]
        public int possibleStars { get; set; }

        [ProtoMember(2)]
        public bool completed { get; set; }
    }
}
