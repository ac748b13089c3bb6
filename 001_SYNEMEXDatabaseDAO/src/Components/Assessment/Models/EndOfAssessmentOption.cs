/*
 * Holds, per allocated assessment and deployment, boolean switches for what is offered when an
 * assessment ends: draft, email for later, complete, abandon and review.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    public class EndOfAssessmentOption
    {
        public Guid Id { get; set; }
        public int AllocatedAssessmentId { get; set; }
        public Guid DeploymentId { get; set; }
        public bool AllowDraft { get; set; }
        public bool EmailForLater { get; set; }
        public bool Complete { get; set; }
        public bool Abandon { get; set; }
        public bool Review { get; set; }
    }
}
