/*
 * Deadline for one allocated assessment, the rule applied to late responses, and the per-user
 * extensions held in DeadlineExtensions.
 */
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Components.Rules.Models
{
    public class DeploymentAssessmentDeadline
    {
        /// <summary>
        /// Saved as its underlying integer (DoNothing 0, MarkAsLate 1, RejectLateResponses 2), so
        /// reordering members changes the meaning of stored rows.
        /// </summary>
        public enum DeadlineRule
        {
            DoNothing,
            MarkAsLate,
            RejectLateResponses
        }

        public Guid Id { get; set; }

        public DateTime Deadline { get; set; }

        public DateTime LastUpdated { get; set; }

        public DeadlineRule DeadlineAction { get; set; }

        public bool Withdraw { get; set; }

        public int AllocatedAssessmentId { get; set; }

        public virtual ICollection<DeadlineExtension> DeadlineExtensions { get; set; }
    }
}
