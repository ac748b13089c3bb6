/*
 * Migration that adds authoring columns to the dw interaction and choice tables and changes the
 * storage type of a result's text response; Down undoes each step in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class dwAdditionalColumnsForNewAssessmentBuilder : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_dw_Interaction", "Shuffle", c => c.Boolean());
            AddColumn("dbo.ef_dw_Interaction", "Format", c => c.String(maxLength: 50));
            AddColumn("dbo.ef_dw_InteractionChoice", "Fixed", c => c.Boolean());
            // AuthoringId is the only column added here that is non-nullable; the others accept
            // null for existing rows.
            AddColumn("dbo.ef_dw_InteractionChoice", "AuthoringId", c => c.Guid(nullable: false));
            // With no length or store type given, TextResponse becomes an unbounded string column.
            AlterColumn("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", "TextResponse", c => c.String());
        }
        
        public override void Down()
        {
            // Restores the non-Unicode text store type that Up replaced.
            AlterColumn("dbo.ef_dw_AllocatedAssessmentResponseInteractionResult", "TextResponse", c => c.String(unicode: false, storeType: "text"));
            DropColumn("dbo.ef_dw_InteractionChoice", "AuthoringId");
            DropColumn("dbo.ef_dw_InteractionChoice", "Fixed");
            DropColumn("dbo.ef_dw_Interaction", "Format");
            DropColumn("dbo.ef_dw_Interaction", "Shuffle");
        }
    }
}
