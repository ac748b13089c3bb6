/*
 * Replaces the section's two-column reference to a part with one built on a column the section
 * already has. Part_DeployedAssessmentId is dropped, Part_Id becomes PartId, and the key to
 * dbo.ef_dw_Part is rebuilt on DeployedAssessmentId and PartId. A section can therefore only point
 * to a part of its own deployed assessment.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class partIds : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.ef_dw_Section", new[] { "Part_DeployedAssessmentId", "Part_Id" });
            DropForeignKey("dbo.ef_dw_Section", new[] { "Part_DeployedAssessmentId", "Part_Id" }, "dbo.ef_dw_Part");
            // The values stored in this column are lost here, and Down does not restore them.
            DropColumn("dbo.ef_dw_Section", "Part_DeployedAssessmentId");
            RenameColumn(table: "dbo.ef_dw_Section", name: "Part_Id", newName: "PartId");
            CreateIndex("dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "PartId" });
            AddForeignKey("dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "PartId" }, "dbo.ef_dw_Part");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "PartId" });
            DropForeignKey("dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "PartId" }, "dbo.ef_dw_Part");
            RenameColumn(table: "dbo.ef_dw_Section", name: "PartId", newName: "Part_Id");
            AddColumn("dbo.ef_dw_Section", "Part_DeployedAssessmentId", c => c.Int(nullable: false));
            CreateIndex("dbo.ef_dw_Section", new[] { "Part_DeployedAssessmentId", "Part_Id" });
            AddForeignKey("dbo.ef_dw_Section", new[] { "Part_DeployedAssessmentId", "Part_Id" }, "dbo.ef_dw_Part");
        }
    }
}
