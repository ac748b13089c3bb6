/*
 * Changes ef_ReportSchedule from a table whose Id is also its foreign key to ef_AutomatedReport
 * into one with its own Guid key and a separate nullable AutomatedReport_Id link. It also adds
 * Frequency, StartDate and EndDate to the automated report, and Down restores the shared key.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Additional_Report_Properties2 : DbMigration
    {
        public override void Up()
        {
            // The foreign key, its index and the primary key are dropped first, because SQL Server
            // rejects altering a column that a key or index still uses.
            DropForeignKey("dbo.ef_ReportSchedule", "Id", "dbo.ef_AutomatedReport");
            DropIndex("dbo.ef_ReportSchedule", new[] { "Id" });
            DropPrimaryKey("dbo.ef_ReportSchedule");
            AddColumn("dbo.ef_AutomatedReport", "Frequency", c => c.Int(nullable: false));
            AddColumn("dbo.ef_AutomatedReport", "StartDate", c => c.DateTime());
            AddColumn("dbo.ef_AutomatedReport", "EndDate", c => c.DateTime());
            // The column is nullable, so existing schedules are left with no report link after Up.
            AddColumn("dbo.ef_ReportSchedule", "AutomatedReport_Id", c => c.Guid());
            AlterColumn("dbo.ef_ReportSchedule", "Id", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_ReportSchedule", "Id");
            CreateIndex("dbo.ef_ReportSchedule", "AutomatedReport_Id");
            AddForeignKey("dbo.ef_ReportSchedule", "AutomatedReport_Id", "dbo.ef_AutomatedReport", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_ReportSchedule", "AutomatedReport_Id", "dbo.ef_AutomatedReport");
            DropIndex("dbo.ef_ReportSchedule", new[] { "AutomatedReport_Id" });
            DropPrimaryKey("dbo.ef_ReportSchedule");
            // Down makes Id an identity Guid again before the keys return, and any
            // AutomatedReport_Id links are lost when that column is dropped.
            AlterColumn("dbo.ef_ReportSchedule", "Id", c => c.Guid(nullable: false, identity: true));
            DropColumn("dbo.ef_ReportSchedule", "AutomatedReport_Id");
            DropColumn("dbo.ef_AutomatedReport", "EndDate");
            DropColumn("dbo.ef_AutomatedReport", "StartDate");
            DropColumn("dbo.ef_AutomatedReport", "Frequency");
            AddPrimaryKey("dbo.ef_ReportSchedule", "Id");
            CreateIndex("dbo.ef_ReportSchedule", "Id");
            AddForeignKey("dbo.ef_ReportSchedule", "Id", "dbo.ef_AutomatedReport", "Id");
        }
    }
}
