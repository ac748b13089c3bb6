using System;
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Database.DAO.Components.Email.Models
{
    /// <summary>
    /// UserId is nullable, so an address can be unsubscribed without a matching user account.
    /// </summary>
    public class EmailUnsubscribed
    {
        /// <summary>
        /// The ID of the row itself
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// The User ID of the person who unsubscribed
        /// </summary>
        public Guid? UserId { get; set; }

        /// <summary>
        /// The Email address that unsubscribed
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// The date the unsubscribe request was made
        /// </summary>
        public DateTime CreatedDate { get; set; }
    }
}
