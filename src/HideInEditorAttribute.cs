using System;

namespace TorlaNex.RocketBoy.Contracts
{
    /// <summary>
    /// For the editor tools: the member is not shown for editing.
    /// </summary>
    public class HideInEditorAttribute : Attribute
    {
    }
}
