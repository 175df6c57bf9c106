using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// A point in 3D space that goes over the wire.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class SerializedVector3
    {
        [ProtoMember(1)]
        public float x { get; set; }

        [ProtoMember(2)]
        public float y { get; set; }

        [ProtoMember(3)]
        public float z { get; set; }
    }
}
