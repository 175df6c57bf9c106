using System;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// For the editor tools: a header shown above the member.
    /// </summary>
    public class ReflectionHeaderAttribute : Attribute
    {
        public ReflectionHeaderAttribute(string header)
        {
            this.header = header;
        }

        public string header { get; private set; }
    }
}
