/*
 * Named area, flagged by SendToApp, that mu_AreaEvent rows point back to through AreaEvents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    public partial class mu_Area
    {
        public mu_Area()
        {
           
        }

        public System.Guid Id { get; set; }

        /// <summary>
        /// The {1} placeholder takes the maximum length, so a name longer than 50 characters shows
        /// "* Max length of 50 characters".
        /// </summary>
        [Required(ErrorMessage = "* Required")]
        [StringLength(50, ErrorMessage = "* Max length of {1} characters")]
        public string AreaName { get; set; }
        public bool SendToApp { get; set; }
        public virtual ICollection<mu_AreaEvent> AreaEvents { get; set; }
    }
}
