/*
 * Creates ef_mu_Subscription, tying each row to one level in ef_mu_Level and one user in
 * aspnet_Users; Down undoes this by removing the keys and indexes before the table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class muSubscription : DbMigration
    {
        public override void Up()
        {
            // LevelId and UserId are required Guids, each with a foreign key and an index;
            // MembershipPeriod is a required int, while the dates, audit fields, Price and
            // Discount may be null.
            CreateTable(
                "dbo.ef_mu_Subscription",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LevelId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        MembershipPeriod = c.Int(nullable: false),
                        DateStarted = c.DateTime(),
                        DateEnded = c.DateTime(),
                        CreatedByUserId = c.Guid(),
                        CreatedDate = c.DateTime(),
                        ModifiedByUserId = c.Guid(),
                        Price = c.Double(),
                        Discount = c.Double(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_mu_Level", t => t.LevelId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.LevelId)
                .Index(t => t.UserId);
            
        }
        
        public override void Down()
        {
            // The foreign keys are dropped before the indexes on their columns, the reverse of the
            // order in which Up adds them.
            DropForeignKey("dbo.ef_mu_Subscription", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_mu_Subscription", "LevelId", "dbo.ef_mu_Level");
            DropIndex("dbo.ef_mu_Subscription", new[] { "UserId" });
            DropIndex("dbo.ef_mu_Subscription", new[] { "LevelId" });
            DropTable("dbo.ef_mu_Subscription");
        }
    }
}
