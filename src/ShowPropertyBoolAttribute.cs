using System;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// For the editor tools: the member is shown only while the named property's value, by name,
    /// equals one of values (Equals) or none of them (NotEqual).
    /// </summary>
    public class ShowPropertyBoolAttribute : Attribute
    {
        public ShowPropertyBoolAttribute(string property, ShowPropertyOp op, params string[] values)
        {
            this.property = property;
            this.op = op;
            this.values = values;
        }

        public string property { get; private set; }

        public ShowPropertyOp op { get; private set; }

        public string[] values { get; private set; }
    }
}
