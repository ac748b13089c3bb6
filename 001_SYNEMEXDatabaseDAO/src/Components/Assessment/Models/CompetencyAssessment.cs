/*
 * Links a group and a framework to an assessment of a given type, with nullable references to an
 * assessment and a deployment template, a nullable blank flag, and nullable creation and deletion
 * stamps.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    public class CompetencyAssessment
    {
        public Guid Id { get; set; }
        public Guid GroupId { get; set; }
        public Guid FrameworkId { get; set; }

        public Guid? AssessmentId { get; set; }

        public Guid? DeploymentTemplateId { get; set; }

        public bool? BlankAssessment { get; set; }

        public CompetencyAssessmentType AssessmentType { get; set; }

        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? DeletedOn { get; set; }
        public Guid? DeletedBy { get; set; }

        /// <summary>
        /// The members carry no explicit values, so Self is 0 and Observational is 1; inserting or
        /// reordering members changes the number each one maps to.
        /// </summary>
        public enum CompetencyAssessmentType
        {
            Self,
            Observational
        }
    }
}
