using SYNEMEX.Database.DAO.Models.Organisations;
using SYNEMEX.Database.DAO.Models.Users;
using System;

namespace SYNEMEX.Database.DAO.Components.AccountSettings.Models
{
    /// <summary>
    /// The key is UserId alone (see AccountDeletionAuditMap), so each user can have only one
    /// deletion entry.
    /// </summary>
    public class UserAccountDeletionAudit
    {
        /// <summary>
        /// user id
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// account admin id (account admin deleting the user)
        /// </summary>
        public Guid DeletedBy { get; set; }

        /// <summary>
        /// date and time at which the user was deleted
        /// </summary>
        public DateTime DeletedOn { get; set; }

        /// <summary>
        /// user email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// user username
        /// </summary>
        public string UserName { get; set; }


        /// <summary>
        /// User's full name 
        /// Firstname Surname
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// org id in which the user has been deleted
        /// </summary>
        public Guid OrgId { get; set; }

        /// <summary>
        /// Relations to the organisation and to the account admin deleting the user
        /// </summary>
        public virtual Organisation Organisation { get; set; }
        /// <summary>
        /// Mapped to DeletedBy rather than UserId, so this navigation loads the admin who performed
        /// the deletion.
        /// </summary>
        public virtual aspnet_Users User { get; set; }
    }
}
