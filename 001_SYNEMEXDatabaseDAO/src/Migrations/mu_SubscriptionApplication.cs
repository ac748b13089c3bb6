/*
 * Creates area, subscription-application and area-link tables, and adds a nullable
 * SubscriptionApplicationId column to dbo.ef_mu_Subscription. Up builds tables in dependency order
 * so each foreign key targets an existing table. Down undoes this in reverse, removing keys and
 * indexes before their tables.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class mu_SubscriptionApplication : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_mu_Area",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Area = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // LevelId is optional and references dbo.ef_mu_Level, which must already exist;
            // StudyAreaId is required but gets no foreign key or index here.
            CreateTable(
                "dbo.ef_mu_SubscriptionApplication",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LevelId = c.Guid(),
                        StudyAreaId = c.Guid(nullable: false),
                        MinSalary = c.Double(),
                        AcademicDetails = c.String(),
                        ProfessionalExam = c.String(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_mu_Level", t => t.LevelId)
                .Index(t => t.LevelId);
            
            // Link table pairing areas with applications, created last because both of its foreign
            // keys point at the tables above.
            CreateTable(
                "dbo.ef_mu_SubscriptionAreas",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AreaId = c.Guid(nullable: false),
                        SubscriptionApplicationId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_mu_Area", t => t.AreaId)
                .ForeignKey("dbo.ef_mu_SubscriptionApplication", t => t.SubscriptionApplicationId)
                .Index(t => t.AreaId)
                .Index(t => t.SubscriptionApplicationId);
            
            // A plain nullable Guid with no foreign key or index, so existing subscription rows
            // need no value.
            AddColumn("dbo.ef_mu_Subscription", "SubscriptionApplicationId", c => c.Guid());
        }
        
        public override void Down()
        {
            // Foreign keys are dropped first because a table still referenced by a foreign key
            // cannot be dropped.
            DropForeignKey("dbo.ef_mu_SubscriptionAreas", "SubscriptionApplicationId", "dbo.ef_mu_SubscriptionApplication");
            DropForeignKey("dbo.ef_mu_SubscriptionAreas", "AreaId", "dbo.ef_mu_Area");
            DropForeignKey("dbo.ef_mu_SubscriptionApplication", "LevelId", "dbo.ef_mu_Level");
            DropIndex("dbo.ef_mu_SubscriptionAreas", new[] { "SubscriptionApplicationId" });
            DropIndex("dbo.ef_mu_SubscriptionAreas", new[] { "AreaId" });
            DropIndex("dbo.ef_mu_SubscriptionApplication", new[] { "LevelId" });
            DropColumn("dbo.ef_mu_Subscription", "SubscriptionApplicationId");
            // The link table goes before the two tables it referenced, mirroring Up in reverse.
            DropTable("dbo.ef_mu_SubscriptionAreas");
            DropTable("dbo.ef_mu_SubscriptionApplication");
            DropTable("dbo.ef_mu_Area");
        }
    }
}
