/*
 * Holds one status value for a user. UserId is required and is the foreign key behind the User
 * navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Components.AccountSettings.Models
{
    public class AccountStatus
    {
        public Guid Id { get; set; }
        [Display(Name = "User")]
        [ForeignKey("User")]
        [Required]
        public Guid UserId { get; set; }
        [Required]
        [Display(Name = "Status")]
        public Status Status { get; set; }
        public virtual aspnet_Users User { get; set; }
    }
}
