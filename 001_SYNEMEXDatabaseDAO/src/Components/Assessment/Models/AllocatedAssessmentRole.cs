using System;

namespace SYNEMEX.Database.DAO.Components.Assessment.Models
{
    /// <summary>
    /// All this really does is record the list of available roles that a user can select (by email address) when
    /// sending in invites for an allocated assessment
    /// </summary>
    public class AllocatedAssessmentRole
    {
        /// <summary>
        /// Set by the database on insert.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Integer reference to the allocated assessment.
        /// </summary>
        public int AllocatedAssessmentId { get; set; }
        public string Role { get; set; }
    }
}
