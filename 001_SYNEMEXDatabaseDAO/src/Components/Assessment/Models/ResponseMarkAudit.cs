/*
 * Audits one change to a response's marking by a user: the previous and new total and maximum
 * scores, the previous and new grade, and when it was recorded. The scores are nullable, so either
 * side may be absent.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    public class ResponseMarkAudit
    {
        public Guid Id { get; set; }
        public int ResponseId { get; set; }
        public Guid UserId { get; set; }

        public int? PreviousTotalScore { get; set; }
        public int? PreviousMaxScore { get; set; }

        public int? TotalScore { get; set; }
        public int? MaxScore { get; set; }

        public string PreviousGrade { get; set; }
        public string Grade { get; set; }

        public DateTime CreatedOn { get; set; }
    }
}
