/*
 * Account number and name for one payment method, linked by PaymentMethodsId and its navigation;
 * PersonalDetails is a nullable Guid, so details can exist without one.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    public partial class mu_PaymentDetails
    {
        public mu_PaymentDetails()
        {
        }

        public Nullable<System.Guid> PersonalDetails { get; set; }
        public System.Guid Id { get; set; }
        public System.Guid PaymentMethodsId { get; set; }
        public virtual mu_PaymentMethods PaymentMethods { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
    }
}
