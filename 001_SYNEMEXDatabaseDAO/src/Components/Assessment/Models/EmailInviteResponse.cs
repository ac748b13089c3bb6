/*
 * Records one email invite sent for a student's allocated assessment under a Guid key: the
 * address, an optional message, an optional assessor role id and nullable creation stamps.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    public class EmailInviteResponse
    {
        public Guid Id { get; set; }
        public Guid StudentId { get; set; }
        public int AllocatedAssessmentId { get; set; }

        public string EmailAddress { get; set; }

        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }

        public string Message { get; set; }
        public Guid? AssessorRoleId { get; set; }
    }
}
