using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Domain
{
    /// <summary>
    /// A group of assessments made together from one template for a user; table dbo.AssessmentGroups.
    /// </summary>
    public class AssessmentGroup
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid? Id { get; set; }

        public Guid AssessmentTemplateId { get; set; }

        public Guid UserId { get; set; }

        public DateTime Updated { get; set; }

        public int Status { get; set; }
    }
}
