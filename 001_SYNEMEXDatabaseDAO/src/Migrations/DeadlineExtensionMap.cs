/*
 * Renames DeploymentAssessmentDeadline_Id in dbo.ef_DeadlineExtension to
 * DeploymentAssessmentDeadlineId. It makes the column required and adds it to the primary key
 * beside Id. Down restores the old name, nullability and Id-only key.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DeadlineExtensionMap : DbMigration
    {
        public override void Up()
        {
            // The index on the old column name is dropped first and rebuilt on the new name at the
            // end, so the index follows the rename.
            DropIndex("dbo.ef_DeadlineExtension", new[] { "DeploymentAssessmentDeadline_Id" });
            RenameColumn(table: "dbo.ef_DeadlineExtension", name: "DeploymentAssessmentDeadline_Id", newName: "DeploymentAssessmentDeadlineId");
            DropPrimaryKey("dbo.ef_DeadlineExtension");
            // A key column cannot be nullable, so the old key is dropped and the column altered
            // before the two-column key is added; any row still holding null fails here.
            AlterColumn("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadlineId", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_DeadlineExtension", new[] { "Id", "DeploymentAssessmentDeadlineId" });
            CreateIndex("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadlineId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_DeadlineExtension", new[] { "DeploymentAssessmentDeadlineId" });
            DropPrimaryKey("dbo.ef_DeadlineExtension");
            // The key is dropped before the column becomes nullable again, since a nullable column
            // cannot stay in a primary key.
            AlterColumn("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadlineId", c => c.Guid());
            AddPrimaryKey("dbo.ef_DeadlineExtension", "Id");
            RenameColumn(table: "dbo.ef_DeadlineExtension", name: "DeploymentAssessmentDeadlineId", newName: "DeploymentAssessmentDeadline_Id");
            CreateIndex("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadline_Id");
        }
    }
}
