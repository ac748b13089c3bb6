/*
 * Entity Framework migration that makes PaymentMethodsId in dbo.ef_mu_UpgradePayment nullable in
 * Up and non-nullable again in Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class PaymentMethodNullable : DbMigration
    {
        public override void Up()
        {
            // SQL Server will not alter a column an index depends on, so the index is dropped
            // first and rebuilt afterwards.
            DropIndex("dbo.ef_mu_UpgradePayment", new[] { "PaymentMethodsId" });
            AlterColumn("dbo.ef_mu_UpgradePayment", "PaymentMethodsId", c => c.Guid());
            CreateIndex("dbo.ef_mu_UpgradePayment", "PaymentMethodsId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_mu_UpgradePayment", new[] { "PaymentMethodsId" });
            // Rolling back fails if any row holds a NULL PaymentMethodsId.
            AlterColumn("dbo.ef_mu_UpgradePayment", "PaymentMethodsId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_mu_UpgradePayment", "PaymentMethodsId");
        }
    }
}
