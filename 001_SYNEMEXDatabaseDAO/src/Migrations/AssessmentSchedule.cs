/*
 * Defines a schema migration that adds three assessment scheduling tables: schedules, the users
 * assigned to a schedule, and per-user deadlines for an assignment. Up creates them with composite
 * keys and foreign keys to each other and to dbo.aspnet_Users. Down reverses it by removing
 * constraints, then indexes, then tables.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AssessmentSchedule : DbMigration
    {
        public override void Up()
        {
            // The deadline table's primary key and its foreign key to
            // dbo.ef_AssessmentScheduleUser both span three columns, so a deadline row can only
            // point at an existing assignment with the same schedule and user. This table's
            // foreign keys name tables that are created further down in this method. StartDate and
            // EndDate may be null, but Deadline is required.
            CreateTable(
                "dbo.ef_AssessmentScheduleUserDeadline",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AssessmentScheduleUserId = c.Guid(nullable: false),
                        AssessmentScheduleId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        StartDate = c.DateTime(),
                        EndDate = c.DateTime(),
                        Deadline = c.DateTime(nullable: false),
                        Createduserid = c.Guid(nullable: false),
                        Createddate = c.DateTime(nullable: false),
                        Modifieddate = c.DateTime(),
                        Modifieduserid = c.Guid(),
                        Deleteddate = c.DateTime(),
                        Deleteduserid = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.AssessmentScheduleId, t.UserId })
                .ForeignKey("dbo.ef_AssessmentSchedule", t => t.AssessmentScheduleId)
                .ForeignKey("dbo.ef_AssessmentScheduleUser", t => new { t.AssessmentScheduleUserId, t.AssessmentScheduleId, t.UserId })
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.AssessmentScheduleId)
                .Index(t => new { t.AssessmentScheduleUserId, t.AssessmentScheduleId, t.UserId });
            
            // ParentId is a nullable Guid with no foreign key or index declared, so the database
            // does not check that it names another schedule. The Schedule column holds at most 20
            // characters.
            CreateTable(
                "dbo.ef_AssessmentSchedule",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(maxLength: 500),
                        Description = c.String(),
                        Schedule = c.String(maxLength: 20),
                        ParentId = c.Guid(),
                        Createduserid = c.Guid(nullable: false),
                        Createddate = c.DateTime(nullable: false),
                        Modifieddate = c.DateTime(),
                        Modifieduserid = c.Guid(),
                        Deleteddate = c.DateTime(),
                        Deleteduserid = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            // The key is (Id, AssessmentScheduleId, UserId) in that order, and the deadline
            // table's three-column foreign key must match that order. Unlike the other two tables,
            // this one has no Deleteddate or Deleteduserid columns.
            CreateTable(
                "dbo.ef_AssessmentScheduleUser",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AssessmentScheduleId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        Createduserid = c.Guid(nullable: false),
                        Createddate = c.DateTime(nullable: false),
                        Modifieddate = c.DateTime(),
                        Modifieduserid = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.AssessmentScheduleId, t.UserId })
                .ForeignKey("dbo.ef_AssessmentSchedule", t => t.AssessmentScheduleId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.AssessmentScheduleId)
                .Index(t => t.UserId);
            
        }
        
        public override void Down()
        {
            // Foreign keys are dropped first because the database will not drop a table that
            // another table's constraint still references. For example,
            // dbo.ef_AssessmentScheduleUser cannot be dropped while the deadline table's
            // three-column key points at it.
            DropForeignKey("dbo.ef_AssessmentScheduleUserDeadline", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_AssessmentScheduleUserDeadline", new[] { "AssessmentScheduleUserId", "AssessmentScheduleId", "UserId" }, "dbo.ef_AssessmentScheduleUser");
            DropForeignKey("dbo.ef_AssessmentScheduleUserDeadline", "AssessmentScheduleId", "dbo.ef_AssessmentSchedule");
            DropForeignKey("dbo.ef_AssessmentScheduleUser", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_AssessmentScheduleUser", "AssessmentScheduleId", "dbo.ef_AssessmentSchedule");
            // Each index is removed by the same column list that Up gave it.
            DropIndex("dbo.ef_AssessmentScheduleUser", new[] { "UserId" });
            DropIndex("dbo.ef_AssessmentScheduleUser", new[] { "AssessmentScheduleId" });
            DropIndex("dbo.ef_AssessmentScheduleUserDeadline", new[] { "AssessmentScheduleUserId", "AssessmentScheduleId", "UserId" });
            DropIndex("dbo.ef_AssessmentScheduleUserDeadline", new[] { "AssessmentScheduleId" });
            // Once every constraint between these tables is gone, the order in which the three
            // tables are dropped no longer matters.
            DropTable("dbo.ef_AssessmentScheduleUser");
            DropTable("dbo.ef_AssessmentSchedule");
            DropTable("dbo.ef_AssessmentScheduleUserDeadline");
        }
    }
}
