/*
 * A payment method's name with an integer PercentageDifference, flags for admin-only and online
 * use, and an ExternalLink string; mu_PaymentMethodsMap makes Id an identity key.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    public partial class mu_PaymentMethods
    {
        public mu_PaymentMethods()
        {
        }

        public System.Guid Id { get; set; }
        public string PaymentMethod { get; set; }
        public int PercentageDifference { get; set; }
        public bool AdminOnly { get; set; }
        public bool OnlinePayment { get; set; }
        public string ExternalLink { get; set; }
    }
}
