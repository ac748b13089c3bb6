/*
 * Holds one personalization path of an application, with the shared settings of that path and the
 * per-user settings under it.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Models.Users
{
    /// <summary>
    /// A personalization path of an application.
    /// </summary>
    public class aspnet_Paths
    {
        /// <summary>
        /// Only the per-user collection is created here. aspnet_PersonalizationAllUsers is a single
        /// reference and is null until it is set or loaded.
        /// </summary>
        public aspnet_Paths()
        {
            this.aspnet_PersonalizationPerUser = new List<aspnet_PersonalizationPerUser>();
        }

        public Guid ApplicationId { get; set; }
        public Guid PathId { get; set; }
        public string Path { get; set; }
        public string LoweredPath { get; set; }
        public virtual aspnet_Applications aspnet_Applications { get; set; }
        public virtual aspnet_PersonalizationAllUsers aspnet_PersonalizationAllUsers { get; set; }
        public virtual ICollection<aspnet_PersonalizationPerUser> aspnet_PersonalizationPerUser { get; set; }
    }
}
