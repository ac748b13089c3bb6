using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Domain
{
    /// <summary>
    /// A job role a template is meant for; table dbo.AssessmentJobRoles.
    /// </summary>
    public class AssessmentJobRole
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid? Id { get; set; }

        public Guid AssessmentTemplateId { get; set; }

        public Guid JobRoleId { get; set; }
    }
}
