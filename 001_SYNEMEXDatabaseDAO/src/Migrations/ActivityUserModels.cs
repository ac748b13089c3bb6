/*
 * Builds the ef_Activity table and the ef_ActivityUser join table that links activities to
 * aspnet_Users rows, and Down removes both again. Entity Framework runs Up to apply the migration
 * and Down to roll it back.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ActivityUserModels : DbMigration
    {
        public override void Up()
        {
            // The composite key on ActivityId and UserId allows one row per user per activity, so
            // inserting the same pair twice fails. OrgUnitId gets no foreign key or index.
            CreateTable(
                "dbo.ef_ActivityUser",
                c => new
                    {
                        ActivityId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        OrgUnitId = c.Guid(nullable: false),
                        DateCreated = c.DateTimeOffset(nullable: false, precision: 7),
                        DateModified = c.DateTimeOffset(nullable: false, precision: 7),
                    })
                .PrimaryKey(t => new { t.ActivityId, t.UserId })
                .ForeignKey("dbo.ef_Activity", t => t.ActivityId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.ActivityId)
                .Index(t => t.UserId);
            
            // Id is generated by the database, and Name and Notes are nullable strings of
            // unbounded length.
            CreateTable(
                "dbo.ef_Activity",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(),
                        Notes = c.String(),
                        IsActive = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Foreign keys are dropped first, since ef_Activity cannot be dropped while
            // ef_ActivityUser still references it.
            DropForeignKey("dbo.ef_ActivityUser", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_ActivityUser", "ActivityId", "dbo.ef_Activity");
            DropIndex("dbo.ef_ActivityUser", new[] { "UserId" });
            DropIndex("dbo.ef_ActivityUser", new[] { "ActivityId" });
            DropTable("dbo.ef_Activity");
            DropTable("dbo.ef_ActivityUser");
        }
    }
}
