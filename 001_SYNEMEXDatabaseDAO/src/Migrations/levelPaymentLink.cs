/*
 * Entity Framework migration that adds a nullable string column PaymentLink to dbo.ef_mu_Level on
 * upgrade and drops it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class levelPaymentLink : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_Level", "PaymentLink", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_Level", "PaymentLink");
        }
    }
}
