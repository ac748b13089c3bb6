using System;
using System.ComponentModel.DataAnnotations;
using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Components.LoginProvider.Models
{
    /// <summary>
    /// Stores individual login provider connections ids 
    /// for a user account.
    /// </summary>
    public class LoginProviderUser
    {
        /// <summary>
        /// Together with UserId this forms the key, so a user has at most one link per provider. A
        /// second link for the same pair fails on save.
        /// </summary>
        public Guid LoginProviderId { get; set; }

        /// <summary>
        /// FK to aspnet_users
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// Data (optional) that can be stored for a user data source
        /// linkage
        /// </summary>
        public string LinkageData { get; set; }

        /// <summary>
        /// Simply the last IP address of the user
        /// </summary>
        public string LastIPAddress { get; set; }
        
        /// <summary>
        /// Optional, so a link can be saved before any login time is recorded.
        /// </summary>
        public DateTime? LastLoginTime { get; set; }
   
         
        #region Navigation Properties
        /// <summary>
        /// virtual reference to the provider
        /// </summary>
        public virtual LoginProvider LoginProvider { get; set; }  

        /// <summary>
        /// virtual reference to the Users
        /// </summary>
        public virtual aspnet_Users User { get; set; }

        #endregion

    }
}
