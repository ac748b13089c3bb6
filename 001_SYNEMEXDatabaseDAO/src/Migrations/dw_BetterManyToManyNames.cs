/*
 * Renames five many-to-many join tables from their concatenated two-entity names to descriptive
 * ef_dw_ names. It then rebuilds the composite primary keys of two of those tables with the two
 * sides' columns swapped in order. Down reverses every step in the opposite sequence, so each
 * table is referred to by whichever name it holds at that moment.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class dw_BetterManyToManyNames : DbMigration
    {
        public override void Up()
        {
            RenameTable(name: "dbo.dw_Userdw_AllocatedAssessment", newName: "ef_dw_AssessmentsDeployedToUsers");
            RenameTable(name: "dbo.dw_Cohortdw_User", newName: "ef_dw_UsersInCohort");
            RenameTable(name: "dbo.dw_BlogPostdw_User", newName: "ef_dw_BlogPostsVisibleToUsers");
            RenameTable(name: "dbo.dw_AllocatedAssessmentResponsedw_User", newName: "ef_dw_AllocatedAssessmentResponsesVisibleToUsers");
            RenameTable(name: "dbo.dw_InteractionMappingdw_InteractionChoice", newName: "ef_dw_InteractionChoiceInteractionMapping");
            // The keys are dropped after the renames, so they must use the new ef_dw_ table names.
            // A table can hold only one primary key, so the old key must go before one with a
            // different column order is added.
            DropPrimaryKey("dbo.ef_dw_AssessmentsDeployedToUsers");
            DropPrimaryKey("dbo.ef_dw_InteractionChoiceInteractionMapping");
            AddPrimaryKey("dbo.ef_dw_AssessmentsDeployedToUsers", new[] { "dw_AllocatedAssessment_Id", "dw_User_Id" });
            // Eight columns: the four InteractionChoice key parts come first, then the four
            // InteractionMapping parts, reversing the previous order.
            AddPrimaryKey("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "dw_InteractionChoice_DeployedAssessmentId", "dw_InteractionChoice_InteractionId", "dw_InteractionChoice_Id", "dw_InteractionChoice_ItemId", "dw_InteractionMapping_DeployedAssessmentId", "dw_InteractionMapping_InteractionId", "dw_InteractionMapping_Id", "dw_InteractionMapping_ItemId" });
        }
        
        public override void Down()
        {
            // Down drops and re-adds the keys while the tables still have their new names. Only
            // after that are the tables renamed back.
            DropPrimaryKey("dbo.ef_dw_InteractionChoiceInteractionMapping");
            DropPrimaryKey("dbo.ef_dw_AssessmentsDeployedToUsers");
            // This restores the original order, with the InteractionMapping columns before the
            // InteractionChoice columns.
            AddPrimaryKey("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "dw_InteractionMapping_DeployedAssessmentId", "dw_InteractionMapping_InteractionId", "dw_InteractionMapping_Id", "dw_InteractionMapping_ItemId", "dw_InteractionChoice_DeployedAssessmentId", "dw_InteractionChoice_InteractionId", "dw_InteractionChoice_Id", "dw_InteractionChoice_ItemId" });
            AddPrimaryKey("dbo.ef_dw_AssessmentsDeployedToUsers", new[] { "dw_User_Id", "dw_AllocatedAssessment_Id" });
            RenameTable(name: "dbo.ef_dw_InteractionChoiceInteractionMapping", newName: "dw_InteractionMappingdw_InteractionChoice");
            RenameTable(name: "dbo.ef_dw_AllocatedAssessmentResponsesVisibleToUsers", newName: "dw_AllocatedAssessmentResponsedw_User");
            RenameTable(name: "dbo.ef_dw_BlogPostsVisibleToUsers", newName: "dw_BlogPostdw_User");
            RenameTable(name: "dbo.ef_dw_UsersInCohort", newName: "dw_Cohortdw_User");
            RenameTable(name: "dbo.ef_dw_AssessmentsDeployedToUsers", newName: "dw_Userdw_AllocatedAssessment");
        }
    }
}
