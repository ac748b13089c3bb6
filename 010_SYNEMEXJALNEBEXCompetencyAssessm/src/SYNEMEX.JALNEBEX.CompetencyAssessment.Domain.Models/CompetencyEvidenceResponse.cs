/*
 * Entity for one competency's evidence within an assessment response, linked to its parent through
 * ResponseId and also carrying the AssessmentId and CompetencyId it belongs to.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Enums.MailboxProperties;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Domain.Models
{
    /// <summary>
    /// Evidence sent for one competency of an assessment response; table dbo.CompetencyEvidenceResponses.
    /// </summary>
    public class CompetencyEvidenceResponse
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public Guid ResponseId { get; set; }

        public Guid AssessmentId { get; set; }

        public Guid CompetencyId { get; set; }

        /// <summary>
        /// Nullable, so an item can be stored with no evidence id.
        /// </summary>
        public Guid? EvidenceId { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Uses the same mailbox item status type as the parent response.
        /// </summary>
        public MailboxItemStatus Status { get; set; }

        public DateTime UpdatedOn { get; set; }
    }
}
