using SYNEMEX.Library.Domain;

namespace SYNEMEX.JALNEBEX.Users.Domain
{
    public static class UserGroupExtensions
    {
        /// <summary>
        /// The object's primary user group, or null when it has none.
        /// </summary>
        public static UserGroup PrimaryUserGroup(this ISynemexIdentifiable owner)
        {
            return UserGroup.GetPrimaryUserGroup(owner);
        }
    }
}
