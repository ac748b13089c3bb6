/*
 * Creates the SessionAttendances table and ties each attendance row to an event session by a
 * foreign key. On rollback it removes the table in the reverse order of creation.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _20150302Sessionattendance : DbMigration
    {
        public override void Up()
        {
            // Id is generated by the database. Remarks is the only nullable column, and PersonId
            // and CourseId are kept as plain Guids with no constraints.
            CreateTable(
                "dbo.SessionAttendances",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        EventSessionId = c.Guid(nullable: false),
                        PersonId = c.Guid(nullable: false),
                        AttendanceCode = c.Int(nullable: false),
                        Remarks = c.String(),
                        ProcessTime = c.DateTime(nullable: false),
                        CourseId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.EventSessions", t => t.EventSessionId)
                .Index(t => t.EventSessionId);
        }
        
        public override void Down()
        {
            // The constraint goes before the index and the table, which undoes Up step by step.
            DropForeignKey("dbo.SessionAttendances", "EventSessionId", "dbo.EventSessions");
            DropIndex("dbo.SessionAttendances", new[] { "EventSessionId" });
            DropTable("dbo.SessionAttendances");
        }
    }
}
