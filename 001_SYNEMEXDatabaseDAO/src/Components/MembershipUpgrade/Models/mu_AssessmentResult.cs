/*
 * Holds one response text against a competency within an assessment, along with creation audit
 * fields.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    /// <summary>
    /// Generated from P_MEMBERSHIPUPGRADE_ASSESSMENTRESULT
    /// </summary>
    public class mu_AssessmentResult
    {
        public Guid Id { get; set; }
        public Guid CompetencyId { get; set; }
        public Guid AssessmentId { get; set; }
        /// <summary>
        /// Refers to the same mu_Assessment as AssessmentId, so keep the two consistent when
        /// setting either.
        /// </summary>
        public virtual mu_Assessment Assessment { get; set; }
        public string Response { get; set; }

        //System audit fields
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
    }
}
