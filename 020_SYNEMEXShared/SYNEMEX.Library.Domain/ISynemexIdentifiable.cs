using System;
using System.Collections.Generic;

namespace SYNEMEX.Library.Domain
{
    /// <summary>
    /// An object that can be named by its qualified type and its id, and found again from them.
    /// </summary>
    public interface ISynemexIdentifiable
    {
        string GetQualifiedObjectType();
        Guid? GetObjectId();
        ISynemexIdentifiable GetObjectById(Guid id);
        List<ISynemexIdentifiable> GetCollectionByIds(List<Guid> ids);
    }
}
