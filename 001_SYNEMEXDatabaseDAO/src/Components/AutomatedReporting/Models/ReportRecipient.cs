/*
 * Describes one recipient of an automated report by name, email and role, optionally linked to a
 * user account through UserId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Database.DAO.Components.AutomatedReporting.Models
{
    public class ReportRecipient
    {
        [Display(Name = "Id")]
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, so a recipient row may exist without a report.
        /// </summary>
        [Display(Name = "ReportId")]
        public Guid? ReportId { get; set; }
        [Display(Name = "Name")]
        public string Name { get; set; }
        [Display(Name = "Email")]
        public string Email { get; set; }
        [Display(Name = "User Role")]
        public string Role { get; set; }
        [Display(Name = "User ID")]
        public Guid? UserId { get; set; }
    }
}
