/*
 * Extends SqlRoleProvider so that each addition of users to roles and each removal of users from
 * roles is recorded through AuditManager before the base provider applies the change.
 */
using System.Web.Security;
using SYNEMEX.Web.Audit;

namespace SYNEMEX.Web
{
    /// <summary>
    ///     Extends the base class to allow for auditing of methods
    /// </summary>
    public class RoleProvider : SqlRoleProvider
    {
        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            // The audit entry is written before the base call, so it is recorded even if the base
            // call then throws.
            AuditManager.Record(usernames, roleNames);
            base.AddUsersToRoles(usernames, roleNames);
        }

        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            AuditManager.Record(usernames, roleNames);
            base.RemoveUsersFromRoles(usernames, roleNames);
        }
    }
}
