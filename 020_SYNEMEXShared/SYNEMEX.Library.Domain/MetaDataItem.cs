using System;
using System.Collections.Generic;
using SYNEMEX.Library.Domain.DataContracts;

namespace SYNEMEX.Library.Domain
{
    /// <summary>
    /// A value stored against an object under an enum key, kept in tbl_metaDataItems through the
    /// IMetaDataItemDao registered in IoC. MetaType holds the key's enum type and Key its name.
    /// </summary>
    public class MetaDataItem
    {
        public Guid? Id { get; set; }
        public string MetaType { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public Guid ObjectId { get; set; }
        public string ObjectType { get; set; }

        private static IMetaDataItemDao Dao
        {
            get { return IoC.Resolve<IMetaDataItemDao>(); }
        }

        private static string MetaTypeOf<T>()
        {
            return typeof(T).FullName;
        }

        /// <summary>
        /// Stores the value under the key for the object, replacing any value already stored there.
        /// </summary>
        public static MetaDataItem Create<T>(ISynemexIdentifiable item, T key, string value) where T : struct
        {
            var id = item.GetObjectId();
            if (!id.HasValue)
            {
                throw new ArgumentException("An unpersisted object can't hold metadata.");
            }
            var metaDataItem = new MetaDataItem
            {
                MetaType = MetaTypeOf<T>(),
                Key = key.ToString(),
                Value = value ?? string.Empty,
                ObjectId = id.Value,
                ObjectType = item.GetQualifiedObjectType()
            };
            Dao.Save(metaDataItem);
            return metaDataItem;
        }

        public static List<MetaDataItem> GetByObject(ISynemexIdentifiable item)
        {
            var id = item.GetObjectId();
            return id.HasValue ? Dao.Get(id.Value, item.GetQualifiedObjectType(), null, null) : new List<MetaDataItem>();
        }

        /// <summary>
        /// Every item stored under a key of the enum T, whatever object holds it.
        /// </summary>
        public static List<MetaDataItem> GetByKeys<T>() where T : struct
        {
            return Dao.Get(null, null, MetaTypeOf<T>(), null);
        }

        public static List<MetaDataItem> GetByKeysForObject<T>(ISynemexIdentifiable item) where T : struct
        {
            var id = item.GetObjectId();
            return id.HasValue ? Dao.Get(id.Value, item.GetQualifiedObjectType(), MetaTypeOf<T>(), null) : new List<MetaDataItem>();
        }

        public static void DeleteByObjectAndKey<T>(ISynemexIdentifiable item, T key) where T : struct
        {
            var id = item.GetObjectId();
            if (id.HasValue)
            {
                Dao.Delete(id.Value, item.GetQualifiedObjectType(), MetaTypeOf<T>(), key.ToString());
            }
        }

        public static void DeleteAllForObject(ISynemexIdentifiable item)
        {
            var id = item.GetObjectId();
            if (id.HasValue)
            {
                Dao.Delete(id.Value, item.GetQualifiedObjectType(), null, null);
            }
        }
    }
}
