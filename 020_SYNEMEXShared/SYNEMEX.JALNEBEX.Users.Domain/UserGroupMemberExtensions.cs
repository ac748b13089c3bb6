/*
 * Lists a group's members: it collects the target ids of the group's 'User' links, drops repeats,
 * and loads those users through the IUserDao from IoC, skipping the lookup when there are none.
 */
using System.Collections.Generic;
using System.Linq;
using SYNEMEX.Library.Domain;
using SYNEMEX.JALNEBEX.Users.Domain.DataContracts;

namespace SYNEMEX.JALNEBEX.Users.Domain
{
    public static class UserGroupMemberExtensions
    {
        /// <summary>
        /// The members of the group (its 'User' links).
        /// </summary>
        public static List<User> GetUsers(this UserGroup userGroup)
        {
            var ids = RelationshipLink.Find(userGroup, UserGroup.MemberLinkName, User.QualifiedObjectType)
                .Select(l => l.TargetObjectId).Distinct().ToList();
            return ids.Count == 0 ? new List<User>() : IoC.Resolve<IUserDao>().GetByIds(ids);
        }
    }
}
