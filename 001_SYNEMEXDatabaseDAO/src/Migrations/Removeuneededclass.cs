/*
 * Removes the dbo.ef_mu_UpgradeCost table on upgrade and rebuilds it on downgrade, with its
 * LevelId index and non-cascading key to dbo.ef_mu_Level.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Removeuneededclass : DbMigration
    {
        public override void Up()
        {
            // The foreign key and index are removed before the table, the reverse of the order in
            // which Down rebuilds them.
            DropForeignKey("dbo.ef_mu_UpgradeCost", "LevelId", "dbo.ef_mu_Level");
            DropIndex("dbo.ef_mu_UpgradeCost", new[] { "LevelId" });
            DropTable("dbo.ef_mu_UpgradeCost");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.ef_mu_UpgradeCost",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LevelId = c.Guid(nullable: false),
                        Value = c.Double(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // The index and key are added only after CreateTable, since both need the table to
            // exist.
            CreateIndex("dbo.ef_mu_UpgradeCost", "LevelId");
            AddForeignKey("dbo.ef_mu_UpgradeCost", "LevelId", "dbo.ef_mu_Level", "Id", cascadeDelete: false);
        }
    }
}
