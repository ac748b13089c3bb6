/*
 * Does for a section's parent link what partIds does for its part link.
 * ParentSection_DeployedAssessmentId is dropped, ParentSection_Id becomes ParentSectionId, and a
 * self-referencing foreign key on DeployedAssessmentId and ParentSectionId targets the section key
 * DeployedAssessmentId and Id.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class sectionIds : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.ef_dw_Section", new[] { "ParentSection_DeployedAssessmentId", "ParentSection_Id" });
            DropForeignKey("dbo.ef_dw_Section", new[] { "ParentSection_DeployedAssessmentId", "ParentSection_Id" }, "dbo.ef_dw_Section");
            DropColumn("dbo.ef_dw_Section", "ParentSection_DeployedAssessmentId");
            RenameColumn(table: "dbo.ef_dw_Section", name: "ParentSection_Id", newName: "ParentSectionId");
            CreateIndex("dbo.ef_dw_Section", "ParentSectionId", name: "IX_DeployedAssessmentId_ParentSectionId");
            // Because the row's own DeployedAssessmentId is the first key column, a parent section
            // must belong to the same deployed assessment as its child.
            AddForeignKey("dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "ParentSectionId" }, "dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "Id" });
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "ParentSectionId" }, "dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "Id" });
            DropIndex("dbo.ef_dw_Section", "IX_DeployedAssessmentId_ParentSectionId");
            RenameColumn(table: "dbo.ef_dw_Section", name: "ParentSectionId", newName: "ParentSection_Id");
            // The restored column is nullable, so existing rows get NULL in it rather than their
            // former values.
            AddColumn("dbo.ef_dw_Section", "ParentSection_DeployedAssessmentId", c => c.Int());
            AddForeignKey("dbo.ef_dw_Section", new[] { "ParentSection_DeployedAssessmentId", "ParentSection_Id" }, "dbo.ef_dw_Section");
            CreateIndex("dbo.ef_dw_Section", new[] { "ParentSection_DeployedAssessmentId", "ParentSection_Id" });
        }
    }
}
