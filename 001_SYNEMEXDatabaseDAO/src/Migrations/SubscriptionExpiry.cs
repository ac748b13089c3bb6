/*
 * Adds a nullable SubscriptionExpiry date-time column to dbo.ef_mu_Subscription on upgrade; Down
 * removes it, losing whatever expiry values were stored.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class SubscriptionExpiry : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_Subscription", "SubscriptionExpiry", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_Subscription", "SubscriptionExpiry");
        }
    }
}
