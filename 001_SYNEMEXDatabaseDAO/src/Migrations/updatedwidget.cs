/*
 * Migration that replaces ef_Widget's Interaction_InteractionId and Interaction_QuestionId columns
 * with InteractionId and QuestionId, caps InteractionId at 50 characters and indexes the pair
 * again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class updatedwidget : DbMigration
    {
        public override void Up()
        {
            // The index is dropped first because its columns are renamed and one is altered below.
            DropIndex("dbo.ef_Widget", new[] { "Interaction_InteractionId", "Interaction_QuestionId" });
            // The old InteractionId column must go before the rename below can take its name, and
            // its values are lost.
            DropColumn("dbo.ef_Widget", "InteractionId");
            RenameColumn(table: "dbo.ef_Widget", name: "Interaction_InteractionId", newName: "InteractionId");
            RenameColumn(table: "dbo.ef_Widget", name: "Interaction_QuestionId", newName: "QuestionId");
            // Any value longer than 50 characters would stop this change.
            AlterColumn("dbo.ef_Widget", "InteractionId", c => c.String(maxLength: 50));
            CreateIndex("dbo.ef_Widget", new[] { "InteractionId", "QuestionId" });
        }
        
        public override void Down()
        {
            // Down undoes Up in reverse: the index is dropped, the renames are reverted, and the
            // freed InteractionId name gets a new unbounded string column, empty for existing
            // rows.
            DropIndex("dbo.ef_Widget", new[] { "InteractionId", "QuestionId" });
            RenameColumn(table: "dbo.ef_Widget", name: "QuestionId", newName: "Interaction_QuestionId");
            RenameColumn(table: "dbo.ef_Widget", name: "InteractionId", newName: "Interaction_InteractionId");
            AddColumn("dbo.ef_Widget", "InteractionId", c => c.String());
            CreateIndex("dbo.ef_Widget", new[] { "Interaction_InteractionId", "Interaction_QuestionId" });
        }
    }
}
