/*
 * Removes the self-referencing parent link and the IsOther flag from dbo.ef_dw_Interaction. Up
 * drops the composite foreign key, its index and four columns, and Down re-creates them.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RevertDwChanges : DbMigration
    {
        public override void Up()
        {
            // The constraint and the index both span all three ParentInteraction columns, so they
            // must be dropped before any of those columns can go.
            DropForeignKey("dbo.ef_dw_Interaction", new[] { "ParentInteraction_DeployedAssessmentId", "ParentInteraction_Id", "ParentInteraction_ItemId" }, "dbo.ef_dw_Interaction");
            DropIndex("dbo.ef_dw_Interaction", new[] { "ParentInteraction_DeployedAssessmentId", "ParentInteraction_Id", "ParentInteraction_ItemId" });
            DropColumn("dbo.ef_dw_Interaction", "IsOther");
            DropColumn("dbo.ef_dw_Interaction", "ParentInteraction_DeployedAssessmentId");
            DropColumn("dbo.ef_dw_Interaction", "ParentInteraction_Id");
            DropColumn("dbo.ef_dw_Interaction", "ParentInteraction_ItemId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ef_dw_Interaction", "ParentInteraction_ItemId", c => c.String(maxLength: 100));
            AddColumn("dbo.ef_dw_Interaction", "ParentInteraction_Id", c => c.String(maxLength: 100));
            AddColumn("dbo.ef_dw_Interaction", "ParentInteraction_DeployedAssessmentId", c => c.Int(nullable: false));
            AddColumn("dbo.ef_dw_Interaction", "IsOther", c => c.Boolean(nullable: false));
            // The index and the foreign key are created only after all columns exist. The key maps
            // the three columns, in order, onto DeployedAssessmentId, Id and ItemId of the same
            // table.
            CreateIndex("dbo.ef_dw_Interaction", new[] { "ParentInteraction_DeployedAssessmentId", "ParentInteraction_Id", "ParentInteraction_ItemId" });
            AddForeignKey("dbo.ef_dw_Interaction", new[] { "ParentInteraction_DeployedAssessmentId", "ParentInteraction_Id", "ParentInteraction_ItemId" }, "dbo.ef_dw_Interaction", new[] { "DeployedAssessmentId", "Id", "ItemId" });
        }
    }
}
