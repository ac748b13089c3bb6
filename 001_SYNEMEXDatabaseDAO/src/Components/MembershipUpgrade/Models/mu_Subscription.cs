using SYNEMEX.Database.DAO.Models.Users;
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    /// <summary>
    /// Generated from P_MEMBERSHIPUPGRADE_SUBSCRIPTION
    /// </summary>
    public class mu_Subscription
    {
        /// <summary>
        /// Stored as int, so the numbers must stay fixed. Paid is 0, so a new subscription reads as
        /// Paid until Status is set.
        /// </summary>
        public enum SubscriptionStatus
        {
            Paid = 0,
            Inactive = 1,
            Pending = 2,
            AwaitingApplicationFee = 3
        }
        /// <summary>
        /// Key of the subscription.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// The subscription is for one level and one user.
        /// </summary>
        public Guid LevelId { get; set; }
        public virtual mu_Level Level { get; set; }
        public Guid UserId { get; set; }
        public virtual aspnet_Users User { get; set; }
        public SubscriptionStatus Status { get; set; }
        /// <summary>
        /// Could always be set to PayPal
        /// </summary>
        public string PaymentTransaction { get; set; }
        /// <summary>
        /// This date is returned by PayPal as the datetime of the payment
        /// </summary>
        public DateTime? DatePaymentTransaction { get; set; }
        /// <summary>
        /// LastUpdated and SubscriptionExpiry are nullable; null means not yet set.
        /// </summary>
        public DateTime? LastUpdated { get; set; }
        public DateTime? SubscriptionExpiry { get; set; }
        /// <summary>
        /// Should be the email address of an admin
        /// </summary>
        public string SignedOffBy { get; set; }
        /// <summary>
        /// Set along with SignedOffBy when an admin signs off.
        /// </summary>
        public DateTime? SignedOffDate { get; set; }

        //System audit fields
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? DeletedOn { get; set; }
        public Guid? DeletedBy { get; set; }
        /// <summary>
        /// Optional link to the application this subscription came from.
        /// </summary>
        public Guid? SubscriptionApplicationId { get; set; }
        /// <summary>
        /// Nullable overrides; when null, nothing overrides the level's SubscriptionCost and
        /// SubscriptionCostDecimal.
        /// </summary>
        public double? SubscriptionCostOverride { get; set; }
        public double? SubscriptionCostDecimalOverride { get; set; }
    }
}
