/*
 * Records a request to email an assessor later about a student's allocated assessment: the
 * assessor's name and address, the linked response id, creation stamps, and a completed flag with
 * its optional time.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    public class EmailMeForLaterResponse
    {
        public Guid Id { get; set; }
        public Guid StudentId { get; set; }
        public int AllocatedAssessmentId { get; set; }

        public string EmailAddress { get; set; }
        public string AssessorName { get; set; }

        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public int ResponseId { get; set; }

        public bool Completed { get; set; }
        public DateTime? CompletedOn { get; set; }
    }
}
