/*
 * Holds one application of the membership tables together with the membership rows, paths, roles
 * and users that belong to it.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Models.Users
{
    /// <summary>
    /// The ASP.NET membership application row.
    /// </summary>
    public class aspnet_Applications
    {
        /// <summary>
        /// Each collection starts as an empty list, so children can be added to a new instance
        /// without a null check.
        /// </summary>
        public aspnet_Applications()
        {
            this.aspnet_Membership = new List<aspnet_Membership>();
            this.aspnet_Paths = new List<aspnet_Paths>();
            this.aspnet_Roles = new List<aspnet_Roles>();
            this.aspnet_Users = new List<aspnet_Users>();
        }

        public string ApplicationName { get; set; }
        public string LoweredApplicationName { get; set; }
        public Guid ApplicationId { get; set; }
        public string Description { get; set; }
        public virtual ICollection<aspnet_Membership> aspnet_Membership { get; set; }
        public virtual ICollection<aspnet_Paths> aspnet_Paths { get; set; }
        public virtual ICollection<aspnet_Roles> aspnet_Roles { get; set; }
        public virtual ICollection<aspnet_Users> aspnet_Users { get; set; }
    }
}
