/*
 * Empties each listed ef_dw_ table one at a time, in batches of 1000 rows, and then rebuilds a
 * fixed set of indexes on those tables and on ef_Tracking. Up runs every delete before the index
 * work, so the indexes are rebuilt on empty tables. Down works only on indexes: it drops them,
 * recreates them, and creates the two single-column indexes that carry composite-style names. No
 * deleted rows come back on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _612 : DbMigration
    {
        private const string DeleteDatawarehouseScript = @"
DECLARE @count AS INT = 1
DECLARE @countString as NVARCHAR(50)
WHILE(@count > 0)
BEGIN 
 BEGIN TRANSACTION TDelete
    
    ;WITH CTE AS
    (
    SELECT TOP(1000) *
    FROM {0}    
    )
    DELETE FROM CTE

 COMMIT TRANSACTION TDelete
 
 SELECT @count = COUNT(1) 
 FROM {0}
 SELECT @countString =  CONVERT(VARCHAR(50),@count);
 RAISERROR ('DELETED 10 000 -> %s REMAINING', 10, 1, @countString) WITH NOWAIT 
END;
        ";
        public override void Up()
        {
            // Tables are emptied one by one in this order, ending with ef_dw_User and
            // ef_dw_Organisation. Each table's batch loop finishes before the next table starts.
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_RunLog"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_AllocatedAssessmentResponseComment"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_AllocatedAssessmentResponseInteractionResult"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_AllocatedAssessmentResponseItemResult"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_AllocatedAssessmentResponsesVisibleToUsers"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_AllocatedAssessmentResponse"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_BlogPostComment"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_BlogPostsVisibleToUsers"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_InteractionChoiceInteractionMapping"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_InteractionChoice"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_InteractionMapping"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_Interaction"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_Item"));
            // Clears every section's ParentSectionId first, so no section row refers to another
            // while sections are deleted in batches.
            Sql("UPDATE [ef_dw_Section] SET [ParentSectionId] = null");
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_Section"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_Part"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_AssessmentsDeployedToUsers"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_AllocatedAssessment"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_UsersInCohort"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_Cohort"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_BlogPost"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_User"));
            Sql(String.Format(DeleteDatawarehouseScript, @"ef_dw_Organisation"));



            // Each index dropped here by column list is created again further down with the same
            // columns.
            DropIndex("dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "ParentSectionId" });
            DropIndex("dbo.ef_dw_Section", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_InteractionMapping", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "DeployedAssessmentId", "InteractionId", "ChoiceId", "ItemId" });
            DropIndex("dbo.ef_dw_InteractionChoice", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_Interaction", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_Item", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseItemResult", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_Tracking", new[] { "StructureId" });
            // These two single-column indexes are created under the composite index names and
            // dropped again two calls later, so they do not remain after Up.
            CreateIndex("dbo.ef_dw_Section", "ParentSectionId", name: "IX_DeployedAssessmentId_ParentSectionId");
            CreateIndex("dbo.ef_dw_InteractionChoiceInteractionMapping", "ChoiceId", name: "IX_DeployedAssessmentId_InteractionId_ChoiceId_ItemId");
            DropIndex("dbo.ef_dw_InteractionChoiceInteractionMapping", "IX_DeployedAssessmentId_InteractionId_ChoiceId_ItemId");
            DropIndex("dbo.ef_dw_Section", "IX_DeployedAssessmentId_ParentSectionId");
            // From here on, the indexes dropped at the start are recreated, now on emptied tables.
            CreateIndex("dbo.ef_Tracking", "StructureId");
            CreateIndex("dbo.ef_dw_AllocatedAssessmentResponseItemResult", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_Item", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_Interaction", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_InteractionChoice", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "DeployedAssessmentId", "InteractionId", "ChoiceId", "ItemId" });
            CreateIndex("dbo.ef_dw_InteractionMapping", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_Section", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "ParentSectionId" });
        }
        
        /// <summary>
        /// Down only drops and creates indexes; rows removed by Up stay removed.
        /// </summary>
        public override void Down()
        {
            DropIndex("dbo.ef_dw_Section", new[] { "DeployedAssessmentId", "ParentSectionId" });
            DropIndex("dbo.ef_dw_Section", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_InteractionMapping", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "DeployedAssessmentId", "InteractionId", "ChoiceId", "ItemId" });
            DropIndex("dbo.ef_dw_InteractionChoice", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_Interaction", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_Item", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_dw_AllocatedAssessmentResponseItemResult", new[] { "DeployedAssessmentId" });
            DropIndex("dbo.ef_Tracking", new[] { "StructureId" });
            CreateIndex("dbo.ef_Tracking", "StructureId");
            CreateIndex("dbo.ef_dw_AllocatedAssessmentResponseItemResult", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_Item", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_Interaction", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_InteractionChoice", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_InteractionMapping", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", "DeployedAssessmentId");
            CreateIndex("dbo.ef_dw_Section", "DeployedAssessmentId");
            // These two named indexes match the ones Up creates and then drops.
            CreateIndex("dbo.ef_dw_Section", "ParentSectionId", name: "IX_DeployedAssessmentId_ParentSectionId");
            CreateIndex("dbo.ef_dw_InteractionChoiceInteractionMapping", "ChoiceId", name: "IX_DeployedAssessmentId_InteractionId_ChoiceId_ItemId");
        }
    }
}
