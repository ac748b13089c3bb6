/*
 * Entity for one device's answer to an assessment; its evidence items point back to it through
 * their ResponseId column, and its Status uses the same mailbox item status type as those items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.JALNEBEX.MobileServices.Domain.Enums.MailboxProperties;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Domain.Models
{
    /// <summary>
    /// An assessment answered from a device, with its evidence responses; table dbo.AssessmentResponses.
    /// </summary>
    public class AssessmentResponse
    {
        public AssessmentResponse()
        {
            // Starting with an empty list lets code add evidence items to a new response without a
            // null check.
            CompetencyEvidenceResponses = new List<CompetencyEvidenceResponse>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public Guid AssessmentId { get; set; }

        public Guid SubmitId { get; set; }

        public MailboxItemStatus Status { get; set; }

        public DateTime UpdatedOn { get; set; }

        /// <summary>
        /// The ForeignKey attribute maps this collection onto each item's ResponseId property.
        /// </summary>
        [ForeignKey("ResponseId")]
        public virtual ICollection<CompetencyEvidenceResponse> CompetencyEvidenceResponses { get; set; }
    }
}
