/*
 * Competency name with Low and High integers plus the level text and feedback stored for them,
 * keyed by an identity Id.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    public partial class mu_PodAssessmentResults
    {
        public System.Guid Id { get; set; }
        public string CompetencyName { get; set; }
        public int Low { get; set; }
        public int High { get; set; }
        public string LevelText { get; set; }
        public string Feedback { get; set; }
    }
}
