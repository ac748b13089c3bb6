/*
 * Link row joining one mu_SubscriptionApplication to one mu_Area, holding each foreign key Guid
 * beside its navigation property; its own Id is the database-generated key.
 */
using System;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models
{
    public partial class mu_SubscriptionAreas
    {
        public mu_SubscriptionAreas()
        {
            
        }

        public System.Guid Id { get; set; }
        public System.Guid AreaId { get; set; }
        public virtual mu_Area Area { get; set; }
        public System.Guid SubscriptionApplicationId { get; set; }
        public virtual mu_SubscriptionApplication SubscriptionApplication { get; set; }
    }
}
