/*
 * Holds a user group's id, name, OrgGroupId and member profiles, and passes every load and change
 * to UserGroupData. Instances come from an id lookup, from explicit values, or from the static
 * Add. Update stores a new name and member list and then copies the stored result back. The static
 * Delete and GetGroupNames take only an id.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Web.User
{
    public class UserGroup
    {
        public int Id { get; private set; }
        public string Name { get; private set; }
        public int OrgGroupId { get; private set; }

        public List<GenericProfile> Users { get; private set; }

        public UserGroup()
        {

        }

        /// <summary>
        /// Loads the group by id and copies its four values into this new instance, so callers hold
        /// this object rather than the one UserGroupData returned.
        /// </summary>
        public UserGroup(int id)
        {
            UserGroup userGroup = UserGroupData.GetGroup(id);
            Id = userGroup.Id;
            Name = userGroup.Name;
            OrgGroupId = userGroup.OrgGroupId;
            Users = userGroup.Users;
        }

        public UserGroup(int id, string name, int orgGroupId, List<GenericProfile> users)
        {
            Id = id;
            Name = name;
            OrgGroupId = orgGroupId;
            Users = users;
        }

        /// <summary>
        /// Update with group's name and user guid array
        /// </summary>
        /// <param name="name"></param>
        /// <param name="userIds"></param>
        public void Update(string name, Guid[] userIds)
        {
            // Id and OrgGroupId keep their values; only the name and member list are refreshed
            // from the group returned after storing.
            UserGroup updatedGroup = UserGroupData.Update(Id, name, userIds);
            Name = updatedGroup.Name;
            Users = updatedGroup.Users;
        }

        public static System.Collections.Hashtable GetGroupNames(int orgGroupId)
        {
            return UserGroupData.GetGroupNames(orgGroupId);
        }

        public static UserGroup Add(string name, int orgGroupId, Guid[] userIds)
        {
            return UserGroupData.Add(name, orgGroupId, userIds);
        }

        public static void Delete(int id)
        {
            UserGroupData.Delete(id);
        }
    }
}
