using System;
using System.Collections.Generic;

namespace SYNEMEX.Library.Domain.DataContracts
{
    /// <summary>
    /// Storage for relationship links. In Get and Delete a null argument matches any value.
    /// </summary>
    public interface IRelationshipLinkDao
    {
        void Create(RelationshipLink link);
        List<RelationshipLink> Get(Guid? sourceObjectId, string sourceObjectType, string linkName, Guid? targetObjectId, string targetObjectType);
        void Delete(Guid? sourceObjectId, string sourceObjectType, string linkName, Guid? targetObjectId, string targetObjectType);
    }
}
