/*
 * Rule settings for one DeploymentAssessment: a status, withdrawal flags for groups and users,
 * optional recipient email settings, an optional release trigger held as an int or a date, and its
 * deadlines.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Components.Rules.Models
{
    public class DeploymentAssessmentSettings
    {
        public Guid Id { get; set; }

        public DeploymentProfile.RuleStatus Status { get; set; }

        public bool WithDrawGroups { get; set; }

        public bool WithDrawUsers { get; set; }

        public Guid DeploymentAssessmentId { get; set; }

        /// <summary>
        /// Nullable, so an unset value is stored apart from false.
        /// </summary>
        public bool? SendRecipientEmail { get; set; }

        public string RoleRecipient { get; set; }
        
        public int? TriggerDayRelease { get; set; }

        public DateTime? TriggerReleaseDate {get; set; }

        public virtual DeploymentAssessment DeploymentAssessment { get; set; }

        public virtual ICollection<DeploymentAssessmentDeadline> DeploymentAssessmentDeadline { get; set; }
    }
}
