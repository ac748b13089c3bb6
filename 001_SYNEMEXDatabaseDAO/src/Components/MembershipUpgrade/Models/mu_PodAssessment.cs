/*
 * One integer Score a user received for a competency, with the parent competency's Id and the time
 * the record was created.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    public partial class mu_PodAssessment
    {
        public System.Guid Id { get; set; }
        public System.Guid UserId { get; set; }
        public System.Guid ParentCompetencyId { get; set; }
        public int Score { get; set; }
        public System.Guid CompetencyId { get; set; }
        public System.DateTime DateCreated { get; set; }
    }
}
