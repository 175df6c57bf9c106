using System;
using System.Linq;
using System.IO;
using ProtoBuf.Meta;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    /** <summary>Provides some utility methods that act as a wrapper around the RuntimeTypeModel from ProtoBuf. 
     * Requires a reference to the protobuf-net library.</summary>
    */
    public static class TypeModelSerializer
    {
        private static TypeModel m_AssignedSerializer;

        /// <summary>
        /// Falls back to the protobuf-net default model until SetSerializer assigns a model.
        /// </summary>
        public static TypeModel Serializer
        {
            get { return m_AssignedSerializer == null ? RuntimeTypeModel.Default : m_AssignedSerializer; }
        }

        public static void SetSerializer(TypeModel model)
        {
            m_AssignedSerializer = model;
        }

        public static byte[] Serialize(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Serializer.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object Deserialize(byte[] bytes, Type type)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return Serializer.Deserialize(ms, null, type);
            }
        }

        public static T Deserialize<T>(byte[] bytes)
        {
            return (T)Deserialize(bytes, typeof(T));
        }

        /// <summary>
        /// Expects a length prefix in the given style, as written by the matching length-prefixed
        /// serialize.
        /// </summary>
        public static T Deserialize<T>(Stream stream, PrefixStyle prefix)
        {
            return (T)Serializer.DeserializeWithLengthPrefix(stream, null, typeof(T), prefix, fieldNumber: 0);
        }

        /** <summary> Using a source object, makes a deep clone of the source object.</summary>
        */
        public static T Copy<T>(T source)
        {
            return (T)Serializer.DeepClone(source);
        }

        /** <summary> Using a source object (non null), source object deserializes itself on top of the target object. 
        * Target object is returned  upon completion of the method call.</summary>
        */
        public static T Merge<T>(T source, T target)
        {
            using (MemoryStream ms = new MemoryStream(Serialize(source)))
            {
                Serializer.Deserialize(ms, target, typeof(T));
            }
            return target;
        }
    }
}
