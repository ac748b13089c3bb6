/*
 * Entity tied to a template by AssessmentTemplateId alone, with no navigation property; its Status
 * takes values from the enum nested in AssessmentTemplate.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Domain
{
    /// <summary>
    /// Who set a template's status, and when; table dbo.AssessmentTemplateStatusAudits.
    /// </summary>
    public class AssessmentTemplateStatusAudit
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid? Id { get; set; }

        public Guid AssessmentTemplateId { get; set; }

        public Guid Author { get; set; }

        /// <summary>
        /// Typed as that enum, so DRAFT, ACTIVE and ARCHIVED are the named values.
        /// </summary>
        public AssessmentTemplate.AssessmentTemplateStatus Status { get; set; }

        public DateTime Updated { get; set; }
    }
}
