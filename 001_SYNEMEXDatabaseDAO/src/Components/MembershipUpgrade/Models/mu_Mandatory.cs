using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    /// <summary>
    /// Generated from P_MEMBERSHIPUPGRADE_MANDATORYCOMPETENCIES
    /// </summary>
    public class mu_Mandatory
    {
        /// <summary>
        /// Marks a competency as mandatory for a level.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// The Id of the Competency in the competency framework
        /// </summary>
        public Guid CompetencyId { get; set; }
        /// <summary>
        /// A level can have many mandatory competencies, one row each.
        /// </summary>
        public Guid LevelId { get; set; }
        public virtual mu_Level Level { get; set; }
    }
}
