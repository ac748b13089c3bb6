/*
 * Records which assessment, by int Id or optional Guid, is tied to which external system, plus an
 * optional course.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Integrations.Models
{
    public class IntegrationAssessment
    {
        /// <summary>
        /// Stored as 0 and 1, so reordering these members changes the meaning of existing rows.
        /// </summary>
        public enum AssessmentType
        {
            AssessmentTemplate,
            AllocatedAssessment
        }

        public Guid Id { get; set; }

        public int AssessmentId { get; set; }
        public Guid? AssessmentGuid { get; set; }

        public AssessmentType AssessmentObjectType { get; set; }

        public Integration.SystemType System { get; set; }

        public Guid? CourseId { get; set; }
    }
}
