/*
 * Removes the temporary recipient list table and its link from report recipients, and makes the
 * automated report's DashboardId nullable. Down restores both. The steps run in dependency order
 * so that no constraint or index blocks a column or table change.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class revertAndRemoveTempListAsBadDesign : DbMigration
    {
        public override void Up()
        {
            // The foreign key must go first because it references the table dropped last and the
            // column dropped below.
            DropForeignKey("dbo.ef_ReportRecipient", "TempRecipientList_TempSessionId", "dbo.ef_TempRecipientList");
            // SQL Server cannot alter a column covered by an index, so the index is dropped here
            // and rebuilt after the change.
            DropIndex("dbo.ef_AutomatedReport", new[] { "DashboardId" });
            DropIndex("dbo.ef_ReportRecipient", new[] { "TempRecipientList_TempSessionId" });
            AlterColumn("dbo.ef_AutomatedReport", "DashboardId", c => c.Guid());
            CreateIndex("dbo.ef_AutomatedReport", "DashboardId");
            DropColumn("dbo.ef_ReportRecipient", "TempRecipientList_TempSessionId");
            DropTable("dbo.ef_TempRecipientList");
        }
        
        public override void Down()
        {
            // Down recreates the table first so that the foreign key added at the end has a
            // target.
            CreateTable(
                "dbo.ef_TempRecipientList",
                c => new
                    {
                        TempSessionId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(),
                    })
                .PrimaryKey(t => t.TempSessionId);
            
            AddColumn("dbo.ef_ReportRecipient", "TempRecipientList_TempSessionId", c => c.Guid());
            DropIndex("dbo.ef_AutomatedReport", new[] { "DashboardId" });
            // This fails if any report row still has a null DashboardId.
            AlterColumn("dbo.ef_AutomatedReport", "DashboardId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_ReportRecipient", "TempRecipientList_TempSessionId");
            CreateIndex("dbo.ef_AutomatedReport", "DashboardId");
            AddForeignKey("dbo.ef_ReportRecipient", "TempRecipientList_TempSessionId", "dbo.ef_TempRecipientList", "TempSessionId");
        }
    }
}
