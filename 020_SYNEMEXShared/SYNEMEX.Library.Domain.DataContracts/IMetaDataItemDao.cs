using System;
using System.Collections.Generic;

namespace SYNEMEX.Library.Domain.DataContracts
{
    /// <summary>
    /// Storage for metadata items. In Get and Delete a null argument matches any value.
    /// </summary>
    public interface IMetaDataItemDao
    {
        /// <summary>
        /// Stores the item, replacing the value an object already holds under the same type and key.
        /// </summary>
        void Save(MetaDataItem item);
        List<MetaDataItem> Get(Guid? objectId, string objectType, string metaType, string key);
        void Delete(Guid? objectId, string objectType, string metaType, string key);
    }
}
