/*
 * Single expiry date stored under a Guid Id; ExpiryDate is marked Required, with "* Required" as
 * its validation message.
 */
using System;

using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    public partial class mu_CurrentExpiry
    {
        public mu_CurrentExpiry()
        {
        }

        public System.Guid Id { get; set; }

        [Required(ErrorMessage = "* Required")]
        public DateTime ExpiryDate { get; set; }
    }
}
