using System;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// For the editor tools: the member holds ids of entries in the named GameMetaData collection.
    /// </summary>
    public class ReflectionSearchableMetaAttribute : Attribute
    {
        public ReflectionSearchableMetaAttribute(string collection)
        {
            this.collection = collection;
        }

        public string collection { get; private set; }
    }
}
