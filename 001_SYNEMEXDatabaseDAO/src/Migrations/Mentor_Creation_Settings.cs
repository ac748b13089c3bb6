/*
 * Migration that lets each interaction row reference a parent interaction in the same table and
 * adds an IsOther flag; Down undoes Up in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Mentor_Creation_Settings : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_dw_Interaction", "IsOther", c => c.Boolean(nullable: false));
            // The nullable ParentInteraction_ columns mirror the composite key
            // DeployedAssessmentId, Id, ItemId; a row with all three null has no parent.
            AddColumn("dbo.ef_dw_Interaction", "ParentInteraction_DeployedAssessmentId", c => c.Int());
            AddColumn("dbo.ef_dw_Interaction", "ParentInteraction_Id", c => c.String(maxLength: 100));
            AddColumn("dbo.ef_dw_Interaction", "ParentInteraction_ItemId", c => c.String(maxLength: 100));
            CreateIndex("dbo.ef_dw_Interaction", new[] { "ParentInteraction_DeployedAssessmentId", "ParentInteraction_Id", "ParentInteraction_ItemId" });
            // Columns pair with the referenced key by position, so both arrays must keep the same
            // order.
            AddForeignKey("dbo.ef_dw_Interaction", new[] { "ParentInteraction_DeployedAssessmentId", "ParentInteraction_Id", "ParentInteraction_ItemId" }, "dbo.ef_dw_Interaction", new[] { "DeployedAssessmentId", "Id", "ItemId" });
        }
        
        public override void Down()
        {
            // The foreign key and the index must go before their columns can be dropped.
            DropForeignKey("dbo.ef_dw_Interaction", new[] { "ParentInteraction_DeployedAssessmentId", "ParentInteraction_Id", "ParentInteraction_ItemId" }, "dbo.ef_dw_Interaction");
            DropIndex("dbo.ef_dw_Interaction", new[] { "ParentInteraction_DeployedAssessmentId", "ParentInteraction_Id", "ParentInteraction_ItemId" });
            DropColumn("dbo.ef_dw_Interaction", "ParentInteraction_ItemId");
            DropColumn("dbo.ef_dw_Interaction", "ParentInteraction_Id");
            DropColumn("dbo.ef_dw_Interaction", "ParentInteraction_DeployedAssessmentId");
            DropColumn("dbo.ef_dw_Interaction", "IsOther");
        }
    }
}
