using System;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// One value of any kind that a room or player property holds. Each plain kind (int, long,
    /// float, double, bool, string, Guid, DateTime) has its own field on the wire; anything else
    /// must be a contract type, written with its type name.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class GenericMessageData
    {
        [ProtoMember(1)]
        private int? intValue;
        [ProtoMember(2)]
        private long? longValue;
        [ProtoMember(3)]
        private float? floatValue;
        [ProtoMember(4)]
        private double? doubleValue;
        [ProtoMember(5)]
        private bool? boolValue;
        [ProtoMember(6)]
        private string stringValue;
        [ProtoMember(7)]
        private Guid? guidValue;
        [ProtoMember(8)]
        private DateTime? dateTimeValue;
        [ProtoMember(9, DynamicType = true)]
        private object contractValue;

        public GenericMessageData()
        {
        }

        public GenericMessageData(object value)
        {
            data = value;
        }

        public object data
        {
            get { return plainValue ?? contractValue; }
            set
            {
                intValue = value as int?;
                longValue = value as long?;
                floatValue = value as float?;
                doubleValue = value as double?;
                boolValue = value as bool?;
                stringValue = value as string;
                guidValue = value as Guid?;
                dateTimeValue = value as DateTime?;
                contractValue = plainValue == null ? value : null;
            }
        }

        private object plainValue
        {
            get { return intValue ?? longValue ?? floatValue ?? doubleValue ?? boolValue ?? stringValue ?? guidValue ?? (object)dateTimeValue; }
        }
    }
}
