/*
 * Wraps the registered link DAO with creation, deletion and lookups by source, by target or by
 * name. Callers pass objects or raw id-and-type pairs. IdOf turns an object into its id and throws
 * for one that has none, so nothing is read or written for an unpersisted object. Find and FindTo
 * return links sorted by Ordinal, while FindByName and FindFrom return them in the DAO's order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Library.Domain.DataContracts;

namespace SYNEMEX.Library.Domain
{
    /// <summary>
    /// A named link from one stored object (the source) to another (the target), kept in
    /// tbl_relationshipLinks through the IRelationshipLinkDao registered in IoC.
    /// </summary>
    public class RelationshipLink
    {
        public Guid? Id { get; set; }
        public Guid SourceObjectId { get; set; }
        public string SourceObjectType { get; set; }
        public string LinkName { get; set; }
        public Guid TargetObjectId { get; set; }
        public string TargetObjectType { get; set; }
        /// <summary>
        /// Sort key for Find and FindTo; LINQ's OrderBy puts links with a null Ordinal before
        /// numbered ones.
        /// </summary>
        public int? Ordinal { get; set; }

        private static IRelationshipLinkDao Dao
        {
            // Resolved on every access, so a registration changed in IoC applies from the next
            // call.
            get { return IoC.Resolve<IRelationshipLinkDao>(); }
        }

        public static List<RelationshipLink> GetBySourceObjectAndLinkName(ISynemexIdentifiable source, Enum linkName)
        {
            // The enum member's name is the stored link name, and the null target type matches
            // links to any type.
            return Find(source, linkName.ToString(), null);
        }

        /// <summary>
        /// Removes every link the object is the source or the target of.
        /// </summary>
        public static void DeleteAllForObject(ISynemexIdentifiable item)
        {
            var id = IdOf(item);
            // The first call removes links where the object is the source, the second those where
            // it is the target; null arguments match any value.
            Dao.Delete(id, item.GetQualifiedObjectType(), null, null, null);
            Dao.Delete(null, null, null, id, item.GetQualifiedObjectType());
        }

        internal static RelationshipLink Create(Guid sourceId, string sourceType, string linkName, Guid targetId, string targetType)
        {
            var link = new RelationshipLink
            {
                SourceObjectId = sourceId,
                SourceObjectType = sourceType,
                LinkName = linkName,
                TargetObjectId = targetId,
                TargetObjectType = targetType
            };
            Dao.Create(link);
            return link;
        }

        internal static RelationshipLink Create(ISynemexIdentifiable source, string linkName, ISynemexIdentifiable target)
        {
            return Create(IdOf(source), source.GetQualifiedObjectType(), linkName, IdOf(target), target.GetQualifiedObjectType());
        }

        /// <summary>
        /// Links from the source under the name, to targets of the given type when one is given.
        /// </summary>
        internal static List<RelationshipLink> Find(ISynemexIdentifiable source, string linkName, string targetType)
        {
            return Dao.Get(IdOf(source), source.GetQualifiedObjectType(), linkName, null, targetType)
                .OrderBy(l => l.Ordinal).ToList();
        }

        /// <summary>
        /// Links to the target under the name, from sources of the given type when one is given.
        /// </summary>
        internal static List<RelationshipLink> FindTo(ISynemexIdentifiable target, string linkName, string sourceType)
        {
            return FindTo(IdOf(target), target.GetQualifiedObjectType(), linkName, sourceType);
        }

        internal static List<RelationshipLink> FindTo(Guid targetId, string targetType, string linkName, string sourceType)
        {
            // The null source id matches links from any object of sourceType, or from any object
            // at all when sourceType is also null.
            return Dao.Get(null, sourceType, linkName, targetId, targetType)
                .OrderBy(l => l.Ordinal).ToList();
        }

        internal static List<RelationshipLink> FindByName(string linkName, string sourceType, string targetType)
        {
            return Dao.Get(null, sourceType, linkName, null, targetType);
        }

        internal static List<RelationshipLink> FindFrom(Guid sourceId, string sourceType, string linkName)
        {
            return Dao.Get(sourceId, sourceType, linkName, null, null);
        }

        internal static void DeleteFrom(Guid sourceId, string sourceType, string linkName)
        {
            // Removes every link of this name from the source, whatever its target, which lets a
            // caller replace a single-valued link such as a parent.
            Dao.Delete(sourceId, sourceType, linkName, null, null);
        }

        internal static void Delete(ISynemexIdentifiable source, string linkName, ISynemexIdentifiable target)
        {
            // Removes only links between these two objects under the name.
            Dao.Delete(IdOf(source), source.GetQualifiedObjectType(), linkName, IdOf(target), target.GetQualifiedObjectType());
        }

        internal static Guid IdOf(ISynemexIdentifiable item)
        {
            // Throws ArgumentException before any storage call when the object has no id.
            var id = item.GetObjectId();
            if (!id.HasValue)
            {
                throw new ArgumentException("An unpersisted object can't be linked.");
            }
            return id.Value;
        }
    }
}
