using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Dashboards.Models
{
    /// <summary>
    /// Row of the ef_AssessmentLink table; the columns follow the migrations.
    /// </summary>
    public class AssessmentLink
    {
        public Guid Id { get; set; }
        public int DeploymentId { get; set; }
        public int TeacherId { get; set; }
        public Guid UpdatedByAllocatedAssessmentId { get; set; }
        public Guid AllocatedAssessmentId { get; set; }
        public Guid? AssessmentTemplateid { get; set; }
        public DateTime? DeletedTimestamp { get; set; }
    }
}
