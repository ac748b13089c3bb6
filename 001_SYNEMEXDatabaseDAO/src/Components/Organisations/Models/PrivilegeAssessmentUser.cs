using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Organisations.Models
{
    /// <summary>
    /// Row of the ef_PrivilegeAssessmentUser table; the columns follow the migrations.
    /// </summary>
    public class PrivilegeAssessmentUser : IAutoGenerateCreateFields
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public int AssessmentId { get; set; }
        public Guid PrivilageId { get; set; }
        public Guid? DeploymentTemplateId { get; set; }

        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
    }
}
