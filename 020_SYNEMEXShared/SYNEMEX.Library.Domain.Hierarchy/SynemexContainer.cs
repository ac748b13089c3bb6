using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Library.Domain;

namespace SYNEMEX.Library.Domain.Hierarchy
{
    /// <summary>
    /// A stored object that sits in a tree of its kind. Each item has a 'Parent' link to its
    /// parent (none at the top) and a 'TopLevelParent' link to the top of its tree (itself at the
    /// top); both are relationship links, so the tree is read from storage on every call.
    /// </summary>
    public abstract class SynemexContainer : ISynemexIdentifiable
    {
        public enum ContainerLinkNames
        {
            Parent,
            TopLevelParent
        }

        private static readonly string ParentLink = ContainerLinkNames.Parent.ToString();
        private static readonly string TopLevelParentLink = ContainerLinkNames.TopLevelParent.ToString();

        public virtual string GetQualifiedObjectType()
        {
            return GetType().AssemblyQualifiedName;
        }

        public abstract Guid? GetObjectId();
        public abstract ISynemexIdentifiable GetObjectById(Guid id);
        public abstract List<ISynemexIdentifiable> GetCollectionByIds(List<Guid> ids);
        public abstract void Delete(bool deleteChildren);

        /// <summary>
        /// The parent of this item when it is a T, else null.
        /// </summary>
        public T GetImmediateParent<T>() where T : SynemexContainer, new()
        {
            if (!GetObjectId().HasValue)
            {
                return null;
            }
            var prototype = new T();
            var link = RelationshipLink.Find(this, ParentLink, prototype.GetQualifiedObjectType()).FirstOrDefault();
            return link == null ? null : prototype.GetObjectById(link.TargetObjectId) as T;
        }

        public List<T> GetImmediateChildren<T>() where T : SynemexContainer, new()
        {
            if (!GetObjectId().HasValue)
            {
                return new List<T>();
            }
            var prototype = new T();
            var ids = RelationshipLink.FindTo(this, ParentLink, prototype.GetQualifiedObjectType()).Select(l => l.SourceObjectId).ToList();
            return Load<T>(prototype, ids);
        }

        /// <summary>
        /// Every T in this item's tree, the top-level parent included.
        /// </summary>
        public List<T> GetAllDescendantsOfTopLevelParent<T>() where T : SynemexContainer, new()
        {
            var prototype = new T();
            var type = prototype.GetQualifiedObjectType();
            var top = TopLevelParentOf(RelationshipLink.IdOf(this), GetQualifiedObjectType());
            var ids = RelationshipLink.FindTo(top.Key, top.Value, TopLevelParentLink, type).Select(l => l.SourceObjectId).ToList();
            if (top.Value == type && !ids.Contains(top.Key))
            {
                ids.Insert(0, top.Key);
            }
            return Load<T>(prototype, ids);
        }

        public void AddChild(SynemexContainer child)
        {
            child.CreateParentLink(this);
        }

        /// <summary>
        /// Makes parent the parent of this item (null makes it a top-level item) and moves the
        /// top-level link of this item and all below it to the new tree's top.
        /// </summary>
        public void CreateParentLink(SynemexContainer parent)
        {
            var id = RelationshipLink.IdOf(this);
            var type = GetQualifiedObjectType();
            RelationshipLink.DeleteFrom(id, type, ParentLink);

            var top = new KeyValuePair<Guid, string>(id, type);
            if (parent != null)
            {
                RelationshipLink.Create(this, ParentLink, parent);
                top = TopLevelParentOf(RelationshipLink.IdOf(parent), parent.GetQualifiedObjectType());
            }
            SetTopLevelParent(id, type, top, new HashSet<Guid>());
        }

        /// <summary>
        /// Links are read from storage on every call, so there is nothing held here to drop.
        /// </summary>
        public void Refresh()
        {
        }

        /// <summary>
        /// Deletes the item's children (with their own children) when deleteChildren is set, else
        /// makes them top-level items; then removes the item's own place in the tree.
        /// </summary>
        public static void DeleteContainerItems(SynemexContainer item, bool deleteChildren)
        {
            var id = RelationshipLink.IdOf(item);
            var type = item.GetQualifiedObjectType();
            foreach (var link in RelationshipLink.FindTo(id, type, ParentLink, null))
            {
                var child = item.GetObjectById(link.SourceObjectId) as SynemexContainer;
                if (child == null)
                {
                    RelationshipLink.DeleteFrom(link.SourceObjectId, link.SourceObjectType, ParentLink);
                }
                else if (deleteChildren)
                {
                    child.Delete(true);
                }
                else
                {
                    child.CreateParentLink(null);
                }
            }
            RelationshipLink.DeleteFrom(id, type, ParentLink);
            RelationshipLink.DeleteFrom(id, type, TopLevelParentLink);
        }

        private static List<T> Load<T>(T prototype, List<Guid> ids) where T : SynemexContainer
        {
            return ids.Count == 0
                ? new List<T>()
                : prototype.GetCollectionByIds(ids).OfType<T>().ToList();
        }

        /// <summary>
        /// The top of the tree the item is in, from its top-level link, else by walking up its
        /// parent links.
        /// </summary>
        private static KeyValuePair<Guid, string> TopLevelParentOf(Guid id, string type)
        {
            var topLink = RelationshipLink.FindFrom(id, type, TopLevelParentLink).FirstOrDefault();
            if (topLink != null)
            {
                return new KeyValuePair<Guid, string>(topLink.TargetObjectId, topLink.TargetObjectType);
            }
            var current = new KeyValuePair<Guid, string>(id, type);
            var seen = new HashSet<Guid> { id };
            RelationshipLink parentLink;
            while ((parentLink = RelationshipLink.FindFrom(current.Key, current.Value, ParentLink).FirstOrDefault()) != null
                   && seen.Add(parentLink.TargetObjectId))
            {
                current = new KeyValuePair<Guid, string>(parentLink.TargetObjectId, parentLink.TargetObjectType);
            }
            return current;
        }

        private static void SetTopLevelParent(Guid id, string type, KeyValuePair<Guid, string> top, HashSet<Guid> done)
        {
            if (!done.Add(id))
            {
                return;
            }
            RelationshipLink.DeleteFrom(id, type, TopLevelParentLink);
            RelationshipLink.Create(id, type, TopLevelParentLink, top.Key, top.Value);
            foreach (var child in RelationshipLink.FindTo(id, type, ParentLink, null))
            {
                SetTopLevelParent(child.SourceObjectId, child.SourceObjectType, top, done);
            }
        }
    }
}
