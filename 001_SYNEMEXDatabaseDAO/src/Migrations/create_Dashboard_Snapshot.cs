/*
 * Creates ef_DashboardSnapshot, which links each snapshot to an ef_AutomatedReport row through
 * ReportId and indexes that key. Down removes the foreign key, then the index, then the table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class create_Dashboard_Snapshot : DbMigration
    {
        public override void Up()
        {
            // Snapshot uses the non-Unicode text store type, so it holds large single-byte text
            // and may be null.
            CreateTable(
                "dbo.ef_DashboardSnapshot",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ReportId = c.Guid(nullable: false),
                        Snapshot = c.String(unicode: false, storeType: "text"),
                        CreateDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_AutomatedReport", t => t.ReportId)
                .Index(t => t.ReportId);
        }
        
        public override void Down()
        {
            // These steps undo Up in reverse, starting with the foreign key.
            DropForeignKey("dbo.ef_DashboardSnapshot", "ReportId", "dbo.ef_AutomatedReport");
            DropIndex("dbo.ef_DashboardSnapshot", new[] { "ReportId" });
            DropTable("dbo.ef_DashboardSnapshot");
        }
    }
}
