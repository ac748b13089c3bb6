/*
 * Entity Framework migration that adds two nullable columns to dbo.ef_mu_Subscription, a string
 * PaymentTransaction and a DateTime DatePaymentTransaction, which Down removes again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DateTransactionId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_Subscription", "PaymentTransaction", c => c.String());
            AddColumn("dbo.ef_mu_Subscription", "DatePaymentTransaction", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Columns are dropped in the reverse order of Up.
            DropColumn("dbo.ef_mu_Subscription", "DatePaymentTransaction");
            DropColumn("dbo.ef_mu_Subscription", "PaymentTransaction");
        }
    }
}
