/*
 * Records one file attached as evidence to an assessment: a resource Id, its file name, and the
 * owning mu_Assessment by both AssessmentId and navigation.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    /// <summary>
    /// Generated from P_MEMBERSHIPUPGRADE_ASSESSMENTEVIDENCE
    /// </summary>
    public class mu_Evidence
    {
        public Guid Id { get; set; }
        public Guid ResouceId { get; set; }
        public string FileName { get; set; }
        public Guid AssessmentId { get; set; }
        public virtual mu_Assessment Assessment { get; set; }
    }
}
