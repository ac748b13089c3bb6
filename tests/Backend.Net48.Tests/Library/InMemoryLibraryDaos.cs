/*
 * In-memory implementations of IRelationshipLinkDao and IMetaDataItemDao. Their lists are static,
 * so every instance shares one store for the process until Clear is called. Get and Delete use one
 * matching rule: a null filter argument matches anything, and any other must be equal. A call with
 * every filter null therefore returns or removes everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.Domain.DataContracts;

namespace Backend.Net48.Tests.Library
{
    /// <summary>
    /// Link and metadata stores held in memory, registered in IoC by the tests in place of the SQL
    /// ones. Each test starts them empty with Clear.
    /// </summary>
    public class InMemoryRelationshipLinkDao : IRelationshipLinkDao
    {
        /// <summary>
        /// Static so that every instance IoC creates sees the same links.
        /// </summary>
        private static readonly List<RelationshipLink> Links = new List<RelationshipLink>();

        public static void Clear()
        {
            Links.Clear();
        }

        public void Create(RelationshipLink link)
        {
            // Create always replaces any Id the caller set with a new Guid.
            link.Id = Guid.NewGuid();
            Links.Add(link);
        }

        /// <summary>
        /// Returns a new list, so changing it leaves the store as it was.
        /// </summary>
        public List<RelationshipLink> Get(Guid? sourceObjectId, string sourceObjectType, string linkName, Guid? targetObjectId, string targetObjectType)
        {
            return Links.Where(l => Matches(l, sourceObjectId, sourceObjectType, linkName, targetObjectId, targetObjectType)).ToList();
        }

        public void Delete(Guid? sourceObjectId, string sourceObjectType, string linkName, Guid? targetObjectId, string targetObjectType)
        {
            Links.RemoveAll(l => Matches(l, sourceObjectId, sourceObjectType, linkName, targetObjectId, targetObjectType));
        }

        /// <summary>
        /// Strings are compared with ==, so matching is ordinal and case-sensitive. Example:
        /// Get(src, null, "owns", null, null) returns every "owns" link from src, whatever its
        /// target.
        /// </summary>
        private static bool Matches(RelationshipLink l, Guid? sourceObjectId, string sourceObjectType, string linkName, Guid? targetObjectId, string targetObjectType)
        {
            return (sourceObjectId == null || l.SourceObjectId == sourceObjectId) && (sourceObjectType == null || l.SourceObjectType == sourceObjectType)
                && (linkName == null || l.LinkName == linkName)
                && (targetObjectId == null || l.TargetObjectId == targetObjectId) && (targetObjectType == null || l.TargetObjectType == targetObjectType);
        }
    }

    public class InMemoryMetaDataItemDao : IMetaDataItemDao
    {
        private static readonly List<MetaDataItem> Items = new List<MetaDataItem>();

        public static void Clear()
        {
            Items.Clear();
        }

        /// <summary>
        /// Save removes what matches the item's ObjectId, ObjectType, MetaType and Key before
        /// adding it. A second save for the same key replaces the first. A null in any of those
        /// four fields acts as a wildcard and removes every item matching the others.
        /// </summary>
        public void Save(MetaDataItem item)
        {
            Delete(item.ObjectId, item.ObjectType, item.MetaType, item.Key);
            Items.Add(item);
        }

        /// <summary>
        /// Returns a new list of matches, in the order they were saved.
        /// </summary>
        public List<MetaDataItem> Get(Guid? objectId, string objectType, string metaType, string key)
        {
            return Items.Where(i => Matches(i, objectId, objectType, metaType, key)).ToList();
        }

        public void Delete(Guid? objectId, string objectType, string metaType, string key)
        {
            Items.RemoveAll(i => Matches(i, objectId, objectType, metaType, key));
        }

        /// <summary>
        /// Same rule as the links: null filters match all, others must be equal, and strings are
        /// compared ordinally.
        /// </summary>
        private static bool Matches(MetaDataItem i, Guid? objectId, string objectType, string metaType, string key)
        {
            return (objectId == null || i.ObjectId == objectId) && (objectType == null || i.ObjectType == objectType)
                && (metaType == null || i.MetaType == metaType) && (key == null || i.Key == key);
        }
    }
}
