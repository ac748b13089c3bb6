using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Models.Users
{
    /// <summary>
    /// Shared web part personalization of a path.
    /// </summary>
    public class aspnet_PersonalizationAllUsers
    {
        public Guid PathId { get; set; }
        public byte[] PageSettings { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public virtual aspnet_Paths aspnet_Paths { get; set; }
    }
}
