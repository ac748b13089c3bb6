using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Domain
{
    /// <summary>
    /// A discipline expert who reviews a template's assessments; table dbo.AssessmentDisciplineExperts.
    /// </summary>
    public class AssessmentDisciplineExpert
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid? Id { get; set; }

        public Guid AssessmentTemplateId { get; set; }

        public Guid DisciplineExpertId { get; set; }

        public DateTime Updated { get; set; }
    }
}
