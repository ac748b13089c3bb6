/*
 * Entity Framework migration that creates the dbo.ef_mu_PaymentDetails table, keyed by a Guid Id,
 * and adds SignedOffBy and SignedOffDate columns to dbo.ef_mu_Subscription. Down undoes both
 * changes in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Paymentdetails : DbMigration
    {
        public override void Up()
        {
            // Id uses identity: true, so the database generates the Guid. SubscriptionId is
            // nullable and has no foreign key here, while TransactionId is required.
            CreateTable(
                "dbo.ef_mu_PaymentDetails",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        SubscriptionId = c.Guid(),
                        TransactionId = c.Int(nullable: false),
                        RequestStatus = c.String(),
                        TransactionStatus = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            AddColumn("dbo.ef_mu_Subscription", "SignedOffBy", c => c.String());
            AddColumn("dbo.ef_mu_Subscription", "SignedOffDate", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Reverses Up, dropping the added columns before the new table.
            DropColumn("dbo.ef_mu_Subscription", "SignedOffDate");
            DropColumn("dbo.ef_mu_Subscription", "SignedOffBy");
            DropTable("dbo.ef_mu_PaymentDetails");
        }
    }
}
