/*
 * Holds one role of an application and the users who have it.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Models.Users
{
    /// <summary>
    /// A role of an application.
    /// </summary>
    public class aspnet_Roles
    {
        /// <summary>
        /// Users starts empty; adding to it on a tracked role adds a row to aspnet_UsersInRoles
        /// when saved.
        /// </summary>
        public aspnet_Roles()
        {
            this.Users = new List<aspnet_Users>();
        }

        public Guid ApplicationId { get; set; }
        public Guid RoleId { get; set; }
        public string RoleName { get; set; }
        public string LoweredRoleName { get; set; }
        public string Description { get; set; }
        public virtual aspnet_Applications aspnet_Applications { get; set; }
        public virtual ICollection<aspnet_Users> Users { get; set; }
    }
}
