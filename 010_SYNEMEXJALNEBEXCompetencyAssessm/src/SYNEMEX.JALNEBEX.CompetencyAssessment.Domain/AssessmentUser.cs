using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Domain
{
    /// <summary>
    /// A user a template is allocated to; table dbo.AssessmentUsers.
    /// </summary>
    public class AssessmentUser
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid? Id { get; set; }

        public Guid AssessmentTemplateId { get; set; }

        public Guid UserId { get; set; }

        public DateTime DateAllocated { get; set; }
    }
}
