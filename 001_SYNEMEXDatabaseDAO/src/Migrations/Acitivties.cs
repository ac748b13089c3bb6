/*
 * Up creates the ef_Activity and ef_ActivityUser tables, and Down undoes this. Each
 * ef_ActivityUser row links one ef_Activity row to one aspnet_Users row through foreign keys. The
 * designer half of this class supplies the migration Id and the stored target model.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Acitivties : DbMigration
    {
        public override void Up()
        {
            // Guid keys marked identity are generated by the database. Each of the two foreign key
            // columns also gets its own index.
            CreateTable(
                "dbo.ef_ActivityUser",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        CreateDT = c.DateTimeOffset(nullable: false, precision: 7),
                        UpdateDT = c.DateTimeOffset(nullable: false, precision: 7),
                        UserId = c.Guid(nullable: false),
                        ActivityId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Activity", t => t.ActivityId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.UserId)
                .Index(t => t.ActivityId);
            
            // UserId and TrainingId here are plain nullable strings with no foreign key, unlike
            // the Guid link columns in ef_ActivityUser.
            CreateTable(
                "dbo.ef_Activity",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        UserId = c.String(),
                        TrainingId = c.String(),
                        AutoDelete = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            // Foreign keys are dropped first because a table still referenced by a constraint
            // cannot be dropped. Only then can ef_Activity go before ef_ActivityUser.
            DropForeignKey("dbo.ef_ActivityUser", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_ActivityUser", "ActivityId", "dbo.ef_Activity");
            DropIndex("dbo.ef_ActivityUser", new[] { "ActivityId" });
            DropIndex("dbo.ef_ActivityUser", new[] { "UserId" });
            DropTable("dbo.ef_Activity");
            DropTable("dbo.ef_ActivityUser");
        }
    }
}
