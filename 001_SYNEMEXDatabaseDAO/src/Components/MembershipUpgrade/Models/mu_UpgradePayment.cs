using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Models.Users;
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    /// <summary>
    /// Generated from P_MEMBERSHIPUPGRADE_UPGRADEPAYMENT
    /// </summary>
    public class mu_UpgradePayment
    {
        /// <summary>
        /// Stored as int: 0 is approved but unpaid, 1 is approved and paid. Keep the numbers fixed.
        /// </summary>
        public enum PaymentStatus
        {
            ApprovedPaymentPending = 0,
            ApprovedPaid = 1
        }

        /// <summary>
        /// Key of the payment for moving up a level.
        /// </summary>
        public Guid Id { get; set; }
        public Guid LevelId { get; set; }
        public virtual mu_Level Level { get; set; }
        public Guid UserId { get; set; }
        public virtual aspnet_Users User { get; set; }
        /// <summary>
        /// Defaults to ApprovedPaymentPending (0) when not set.
        /// </summary>
        public PaymentStatus Status { get; set; }
        /// <summary>
        /// Cost is a double, while mu_Level keeps its costs as ints.
        /// </summary>
        public double Cost { get; set; }
        /// <summary>
        /// Should always be set to PayPal
        /// </summary>
        public string PaymentTransaction { get; set; }
        /// <summary>
        /// This date is returned by PayPal as the datetime of the payment
        /// </summary>
        public DateTime? DatePaymentTransaction { get; set; }

        /// <summary>
        /// Optional link to the payment method; null leaves PaymentMethods empty.
        /// </summary>
        public Guid? PaymentMethodsId { get; set; }
        public virtual mu_PaymentMethods PaymentMethods { get; set; }
        /// <summary>
        /// Account details entered with the payment.
        /// </summary>
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
    }
}
