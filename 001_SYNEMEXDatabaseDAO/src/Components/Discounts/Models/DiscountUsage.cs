using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.Discounts.Models
{
    /// <summary>
    /// Row of the ef_DiscountUsage table; the columns follow the migrations.
    /// </summary>
    public class DiscountUsage
    {
        public Guid Id { get; set; }
        public Guid DiscountId { get; set; }
        public DateTime UseTime { get; set; }
        public Guid SubscriptionApplicationId { get; set; }
    }
}
