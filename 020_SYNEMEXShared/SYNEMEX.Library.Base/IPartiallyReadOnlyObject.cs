using System.Collections.Generic;

namespace SYNEMEX.Library.Base
{
    /// <summary>
    /// How far an object's data store lets it be changed.
    /// </summary>
    public enum AccessLevelType
    {
        ReadWrite,
        PartiallyReadOnly,
        ReadOnly
    }

    /// <summary>
    /// An object whose store may allow only some of its properties to be edited.
    /// </summary>
    public interface IPartiallyReadOnlyObject
    {
        AccessLevelType AccessLevel { get; }

        /// <summary>
        /// The properties that may be edited; empty when the object is wholly read only.
        /// </summary>
        List<string> EditableProperties { get; }
    }
}
