/*
 * Renames the automated report's UserId column and its index to LastEditedUserId, keeping the
 * stored values, and Down renames both back.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System.Data.Entity.Migrations;
    
    public partial class Additional_Report_ColumnNameChange : DbMigration
    {
        public override void Up()
        {
            RenameColumn(table: "dbo.ef_AutomatedReport", name: "UserId", newName: "LastEditedUserId");
            RenameIndex(table: "dbo.ef_AutomatedReport", name: "IX_UserId", newName: "IX_LastEditedUserId");
        }
        
        public override void Down()
        {
            // Down applies the same two renames in reverse order, mirroring Up step by step.
            RenameIndex(table: "dbo.ef_AutomatedReport", name: "IX_LastEditedUserId", newName: "IX_UserId");
            RenameColumn(table: "dbo.ef_AutomatedReport", name: "LastEditedUserId", newName: "UserId");
        }
    }
}
