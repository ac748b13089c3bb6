/*
 * Joins a framework to an assessment template and an allocated assessment under a Guid key, with
 * an optional user id.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    public class FrameworkAllocatedAssessments
    {
        public Guid Id { get; set; }
        public Guid FrameworkId { get; set; }
        public int AssessmentTemplateId { get; set; }
        public int AllocatedAssessmentId { get; set; }

        public Guid? UserId { get; set; }
    }
}
