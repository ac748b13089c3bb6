namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class subscriptionHandling : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_Level", "SubscriptionCostDecimal", c => c.Int(nullable: false));
            AlterColumn("dbo.ef_mu_Level", "SubscriptionCost", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ef_mu_Level", "SubscriptionCost", c => c.Double(nullable: false));
            DropColumn("dbo.ef_mu_Level", "SubscriptionCostDecimal");
        }
    }
}
