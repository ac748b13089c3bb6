/*
 * Makes ef_ReportRecipient.ReportId nullable so a recipient no longer has to belong to a report,
 * and Down makes it required again.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class changeRecipientMappingtoOptional : DbMigration
    {
        public override void Up()
        {
            // The index is dropped and recreated around the change because SQL Server will not
            // alter an indexed column.
            DropIndex("dbo.ef_ReportRecipient", new[] { "ReportId" });
            AlterColumn("dbo.ef_ReportRecipient", "ReportId", c => c.Guid());
            CreateIndex("dbo.ef_ReportRecipient", "ReportId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_ReportRecipient", new[] { "ReportId" });
            // This fails while any recipient row still holds a null ReportId.
            AlterColumn("dbo.ef_ReportRecipient", "ReportId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_ReportRecipient", "ReportId");
        }
    }
}
