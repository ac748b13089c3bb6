/*
 * Renames ef_AbActionsInAssessments to ef_QbActionsInAssessments, and renames it back on rollback,
 * keeping its rows.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Corrects_Typo : DbMigration
    {
        public override void Up()
        {
            // newName has no schema prefix, so the table stays in dbo.
            RenameTable(name: "dbo.ef_AbActionsInAssessments", newName: "ef_QbActionsInAssessments");
        }
        
        public override void Down()
        {
            RenameTable(name: "dbo.ef_QbActionsInAssessments", newName: "ef_AbActionsInAssessments");
        }
    }
}
