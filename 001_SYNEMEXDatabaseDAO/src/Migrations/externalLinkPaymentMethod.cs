/*
 * Up adds a nullable string ExternalLink column to dbo.ef_mu_PaymentMethods; Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class externalLinkPaymentMethod : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_PaymentMethods", "ExternalLink", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping the column discards every stored link.
            DropColumn("dbo.ef_mu_PaymentMethods", "ExternalLink");
        }
    }
}
