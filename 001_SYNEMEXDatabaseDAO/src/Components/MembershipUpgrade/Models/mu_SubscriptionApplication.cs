/*
 * Holds one membership upgrade application: the requested level, an optional personal details Id,
 * the chosen subscription areas, qualification and education text, an optional cost override and
 * an optional discount Id.
 */
using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Models.Users;
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    /// <summary>
    /// Generated from P_MEMBERSHIPUPGRADE_SUBSCRIPTIONAPPLICATION
    /// </summary>
    public class mu_SubscriptionApplication
    {
        public Guid Id { get; set; }
        /// <summary>
        /// A bare Guid with no navigation property in this class.
        /// </summary>
        public Guid? PersonalDetails { get; set; }
        public Guid LevelId { get; set; }
        public virtual mu_Level Level { get; set; }
        /// <summary>
        /// Virtual, so Entity Framework can load the linked areas lazily.
        /// </summary>
        public virtual ICollection<mu_SubscriptionAreas> SubscriptionAreas { get; set; }
        public double? SubscriptionCostOverride { get; set; }
        public string ProfessionalQualifications { get; set; }
        public string EducationalQualifications { get; set; }
        public string HighestLevelEducation { get; set; }
        public Guid? DiscountId { get; set; }
    }
}
