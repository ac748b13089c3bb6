/*
 * Entity Framework migration adding a nullable HighestLevelEducation text column to
 * ef_mu_SubscriptionApplication; Down reverses it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class IROLevelEducation : DbMigration
    {
        public override void Up()
        {
            // Nullable, so existing rows need no default and read as null.
            AddColumn("dbo.ef_mu_SubscriptionApplication", "HighestLevelEducation", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_SubscriptionApplication", "HighestLevelEducation");
        }
    }
}
