/*
 * Describes a scheduled report for an organisation: which dashboard it covers, who receives it,
 * how often and over which date range it is sent, and who last edited it.
 * AutomatedReportManagerMap configures its relationships, and the Display attributes supply the
 * labels shown for each field.
 */
using SYNEMEX.Database.DAO.Components.AutomatedReporting.Enums;
using SYNEMEX.Database.DAO.Components.Dashboards.Models;
using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Models.Users;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Database.DAO.Components.AutomatedReporting.Models
{
    public class AutomatedReport
    {
        [Display(Name = "Id")]
        public Guid Id { get; set; }

        [Display(Name = "Name")]
        public string Name { get; set; }

        [Display(Name = "Description")]
        public string Description { get; set; }

        [Display(Name = "Organisation")]
        public int OrganisationId { get; set; }

        /// <summary>
        /// Nullable because the mapping makes the dashboard link optional.
        /// </summary>
        [Display(Name = "Dashboard")]
        public Guid? DashboardId { get; set; }

        public virtual Dashboard Dashboard { get; set; }

        /// <summary>
        /// Each recipient points back to its report through its nullable ReportId.
        /// </summary>
        [Display(Name = "Recipients")]
        public virtual List<ReportRecipient> Recipients { get; set; }

        /// <summary>
        /// Required foreign key for LastEditedBy, so it must name an existing user.
        /// </summary>
        public Guid LastEditedUserId { get; set; }

        [Display(Name = "Last Edited By")]
        public virtual aspnet_Users LastEditedBy { get; set; }

        public DateTime LastEditedOn { get; set; }

        public bool Complete { get; set; }

        /// <summary>
        /// EF stores the ScheduleFrequency enum as its underlying integer.
        /// </summary>
        [Display(Name = "frequency")]
        public ScheduleFrequency Frequency { get; set; }

        [Display(Name = "send on")]
        public int SendOn { get; set; }

        [Display(Name = "Start Date")]
        public DateTime? StartDate { get; set; }

        [Display(Name = "End Date")]
        public DateTime? EndDate { get; set; }

        [Display(Name = "Send as PDF")]
        public bool SendAsPdf { get; set; }

        [Display(Name = "Activated")]
        [DefaultValue("true")]
        public bool Activated { get; set; }

        [Display(Name = "Cancelled")]
        [DefaultValue("true")]
        public bool Cancelled { get; set; }

        [Display(Name = "OnRestWeek")]
        [DefaultValue("true")]
        public bool OnRestWeek { get; set; }

        /// <summary>
        /// MaxLength limits this value to 30 characters, both in the column EF creates and during
        /// validation.
        /// </summary>
        [MaxLength(30)]
        [Display(Name = "JobId")]
        public string JobId { get; set; }
    }
}
