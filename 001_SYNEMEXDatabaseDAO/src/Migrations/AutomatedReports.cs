/*
 * Creates the report, recipient and schedule tables for automated reports. The report and schedule
 * tables each use their primary key Id as a foreign key too, tying one report to one dashboard row
 * and one schedule to one report. Recipients point to a report through ReportId. Down drops
 * everything in reverse.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AutomatedReports : DbMigration
    {
        public override void Up()
        {
            // Created first because both later tables reference it; each report's Id must equal an
            // existing ef_Dashboard Id.
            CreateTable(
                "dbo.ef_AutomatedReport",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(),
                        Description = c.String(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Dashboard", t => t.Id)
                .Index(t => t.Id);
            
            // Many recipients may share one ReportId; UserId is nullable, so a recipient need not
            // map to a user.
            CreateTable(
                "dbo.ef_ReportRecipient",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ReportId = c.Guid(nullable: false),
                        Name = c.String(),
                        Email = c.String(),
                        Type = c.String(),
                        UserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_AutomatedReport", t => t.ReportId)
                .Index(t => t.ReportId);
            
            // Id is both key and foreign key, so each report has at most one schedule.
            CreateTable(
                "dbo.ef_ReportSchedule",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Frequency = c.Int(nullable: false),
                        StartDate = c.DateTime(),
                        EndDate = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_AutomatedReport", t => t.Id)
                .Index(t => t.Id);
        }
        
        public override void Down()
        {
            // All foreign keys go before the tables, and ef_AutomatedReport is dropped last since
            // the other two reference it.
            DropForeignKey("dbo.ef_ReportSchedule", "Id", "dbo.ef_AutomatedReport");
            DropForeignKey("dbo.ef_ReportRecipient", "ReportId", "dbo.ef_AutomatedReport");
            DropForeignKey("dbo.ef_AutomatedReport", "Id", "dbo.ef_Dashboard");
            DropIndex("dbo.ef_ReportSchedule", new[] { "Id" });
            DropIndex("dbo.ef_ReportRecipient", new[] { "ReportId" });
            DropIndex("dbo.ef_AutomatedReport", new[] { "Id" });
            DropTable("dbo.ef_ReportSchedule");
            DropTable("dbo.ef_ReportRecipient");
            DropTable("dbo.ef_AutomatedReport");
        }
    }
}
