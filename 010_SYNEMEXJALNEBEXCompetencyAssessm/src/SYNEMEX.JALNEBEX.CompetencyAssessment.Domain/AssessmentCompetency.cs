using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Domain
{
    /// <summary>
    /// The score given to one competency in an assessment; table dbo.AssessmentCompetencies.
    /// </summary>
    public class AssessmentCompetency
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid? Id { get; set; }

        public Guid AssessmentId { get; set; }

        public virtual Assessment Assessment { get; set; }

        public Guid CompetencyId { get; set; }

        public int? Score { get; set; }

        public DateTime Updated { get; set; }
    }
}
