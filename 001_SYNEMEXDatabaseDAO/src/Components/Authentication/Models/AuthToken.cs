/*
 * Persists authentication tokens, each tied to one user; RemovedOn stays null until a token is
 * removed.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Components.Authentication.Models
{
    public class AuthToken
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Names the User navigation property, so EF maps UserId as its foreign key.
        /// </summary>
        [ForeignKey("User")]
        public Guid UserId { get; set; }
        public bool Current { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime? RemovedOn { get; set; }

        // Navigation properties
        public virtual aspnet_Users User { get; set; }
    }
}
