/*
 * Creates ef_TempRecipientList, keyed by TempSessionId, and lets each report recipient optionally
 * point at one such list through a nullable, indexed foreign key column. Down removes the link and
 * then the table.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class NullablereportPropertyOnRecipient : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_TempRecipientList",
                c => new
                    {
                        TempSessionId = c.Guid(nullable: false),
                        ExpiryDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.TempSessionId);
            
            // The column is nullable, so existing recipients need no list and the column starts
            // empty for them.
            AddColumn("dbo.ef_ReportRecipient", "TempRecipientList_TempSessionId", c => c.Guid());
            CreateIndex("dbo.ef_ReportRecipient", "TempRecipientList_TempSessionId");
            AddForeignKey("dbo.ef_ReportRecipient", "TempRecipientList_TempSessionId", "dbo.ef_TempRecipientList", "TempSessionId");
        }
        
        public override void Down()
        {
            // The foreign key, index and column go before the table, since SQL Server will not
            // drop a table that another table's key still references.
            DropForeignKey("dbo.ef_ReportRecipient", "TempRecipientList_TempSessionId", "dbo.ef_TempRecipientList");
            DropIndex("dbo.ef_ReportRecipient", new[] { "TempRecipientList_TempSessionId" });
            DropColumn("dbo.ef_ReportRecipient", "TempRecipientList_TempSessionId");
            DropTable("dbo.ef_TempRecipientList");
        }
    }
}
