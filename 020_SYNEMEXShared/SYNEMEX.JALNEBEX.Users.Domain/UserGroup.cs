using System;
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Library.Domain;
using SYNEMEX.JALNEBEX.Users.Domain.DataContracts;

namespace SYNEMEX.JALNEBEX.Users.Domain
{
    /// <summary>
    /// A group of users. Members are 'User' links from the group to each user; an object's
    /// primary group is its 'UserGroup' link to a group.
    /// </summary>
    public class UserGroup : ISynemexIdentifiable
    {
        /// <summary>
        /// The type name links to groups are stored under.
        /// </summary>
        public const string QualifiedObjectType = "SYNEMEX.JALNEBEX.Users.Domain.UserGroup, SYNEMEX.JALNEBEX.Users.Domain, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";

        internal const string MemberLinkName = "User";
        internal const string PrimaryGroupLinkName = "UserGroup";

        public Guid? Id { get; set; }
        public string Name { get; set; }

        private static IUserGroupDao UserGroupDao
        {
            get { return IoC.Resolve<IUserGroupDao>(); }
        }

        public static UserGroup GetById(Guid id)
        {
            return UserGroupDao.GetById(id);
        }

        /// <summary>
        /// The primary groups of every stored T.
        /// </summary>
        public static List<UserGroup> GetAllPrimaryUserGroupsForType<T>() where T : ISynemexIdentifiable, new()
        {
            var ids = RelationshipLink.FindByName(PrimaryGroupLinkName, new T().GetQualifiedObjectType(), QualifiedObjectType)
                .Select(l => l.TargetObjectId).Distinct().ToList();
            return ids.Count == 0 ? new List<UserGroup>() : UserGroupDao.GetByIds(ids);
        }

        /// <summary>
        /// The groups the user is a member of.
        /// </summary>
        public static List<UserGroup> GetGroupsForUser(User user)
        {
            var ids = RelationshipLink.FindTo(user, MemberLinkName, QualifiedObjectType)
                .Select(l => l.SourceObjectId).Distinct().ToList();
            return ids.Count == 0 ? new List<UserGroup>() : UserGroupDao.GetByIds(ids);
        }

        /// <summary>
        /// The T whose primary group this is, or null.
        /// </summary>
        public static T GetIdentifiableByPrimaryUserGroup<T>(UserGroup userGroup) where T : class, ISynemexIdentifiable, new()
        {
            var prototype = new T();
            var link = RelationshipLink.FindTo(userGroup, PrimaryGroupLinkName, prototype.GetQualifiedObjectType()).FirstOrDefault();
            return link == null ? null : prototype.GetObjectById(link.SourceObjectId) as T;
        }

        /// <summary>
        /// The group the object's 'UserGroup' link leads to, or null when it has none.
        /// </summary>
        internal static UserGroup GetPrimaryUserGroup(ISynemexIdentifiable owner)
        {
            if (!owner.GetObjectId().HasValue)
            {
                return null;
            }
            var link = RelationshipLink.Find(owner, PrimaryGroupLinkName, QualifiedObjectType).FirstOrDefault();
            return link == null ? null : GetById(link.TargetObjectId);
        }

        /// <summary>
        /// Adds the user; a user already in the group is not added twice.
        /// </summary>
        public void AddUser(User user)
        {
            if (!RelationshipLink.Find(this, MemberLinkName, User.QualifiedObjectType).Any(l => l.TargetObjectId == user.Id))
            {
                RelationshipLink.Create(this, MemberLinkName, user);
            }
        }

        /// <summary>
        /// Removes the user's membership without checking that there is one.
        /// </summary>
        public void RemoveUserNoCheck(User user)
        {
            RelationshipLink.Delete(this, MemberLinkName, user);
        }

        public string GetQualifiedObjectType()
        {
            return QualifiedObjectType;
        }

        public Guid? GetObjectId()
        {
            return Id;
        }

        public ISynemexIdentifiable GetObjectById(Guid id)
        {
            return GetById(id);
        }

        public List<ISynemexIdentifiable> GetCollectionByIds(List<Guid> ids)
        {
            return UserGroupDao.GetByIds(ids).ConvertAll(g => (ISynemexIdentifiable)g);
        }
    }
}
