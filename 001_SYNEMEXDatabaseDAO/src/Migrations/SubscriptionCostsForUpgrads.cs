/*
 * Creates two tables tied to dbo.ef_mu_Level: UpgradeCost, holding a Double value per level, and
 * UpgradePayment, recording a user's payment for a level with its duration, cost, transaction,
 * voucher and dates. Down removes both by undoing Up's keys and indexes before dropping the
 * tables.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SubscriptionCostsForUpgrads : DbMigration
    {
        public override void Up()
        {
            // Each UpgradeCost row points at one level; with cascadeDelete false, a level cannot
            // be deleted while cost rows still reference it.
            CreateTable(
                "dbo.ef_mu_UpgradeCost",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LevelId = c.Guid(nullable: false),
                        Value = c.Double(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_mu_Level", t => t.LevelId, cascadeDelete: false)
                .Index(t => t.LevelId);
            
            // Each payment must reference an existing level, payment method and aspnet user, none
            // with cascading delete; PaymentDate and AccessDate are nullable, so rows may leave
            // them empty. PaymentMethodsUsed_Id is a nullable Guid with no key or index in this
            // migration.
            CreateTable(
                "dbo.ef_mu_UpgradePayment",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LevelId = c.Guid(nullable: false),
                        PaymentMethodsId = c.Guid(nullable: false),
                        Duration = c.Int(nullable: false),
                        TotalCost = c.Double(nullable: false),
                        TransactionId = c.String(),
                        PaymentDate = c.DateTime(),
                        UserId = c.Guid(nullable: false),
                        Note = c.String(),
                        Voucher = c.String(),
                        AccessDate = c.DateTime(),
                        PaymentMethodsUsed_Id = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_mu_Level", t => t.LevelId, cascadeDelete: false)
                .ForeignKey("dbo.ef_mu_PaymentMethods", t => t.PaymentMethodsId, cascadeDelete: false)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId, cascadeDelete: false)
                .Index(t => t.LevelId)
                .Index(t => t.UserId)
                .Index(t => t.PaymentMethodsId);
            
        }
        
        public override void Down()
        {
            // Foreign keys go first, then indexes, then tables, so that no constraint still
            // depends on a column or table when it is removed.
            DropForeignKey("dbo.ef_mu_UpgradePayment", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_mu_UpgradePayment", "PaymentMethodsId", "dbo.ef_mu_PaymentMethods");
            DropForeignKey("dbo.ef_mu_UpgradePayment", "LevelId", "dbo.ef_mu_Level");
            DropForeignKey("dbo.ef_mu_UpgradeCost", "LevelId", "dbo.ef_mu_Level");
            DropIndex("dbo.ef_mu_UpgradePayment", new[] { "PaymentMethodsId" });
            DropIndex("dbo.ef_mu_UpgradePayment", new[] { "UserId" });
            DropIndex("dbo.ef_mu_UpgradePayment", new[] { "LevelId" });
            DropIndex("dbo.ef_mu_UpgradeCost", new[] { "LevelId" });
            DropTable("dbo.ef_mu_UpgradePayment");
            DropTable("dbo.ef_mu_UpgradeCost");
        }
    }
}
