/*
 * Stores a user's display name of up to 250 characters. Id is both the key and the foreign key to
 * the user.
 */
using SYNEMEX.Database.DAO.Models.Users;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.AccountSettings.Models
{
    public class DisplayNames
    {
        [Key]
        [ForeignKey("User")]
        public Guid Id { get; set; }

        [MaxLength(250)]
        public string DisplayName { get; set; }

        [Required]
        public virtual aspnet_Users User { get; set; }
    }
}
