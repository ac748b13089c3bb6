/*
 * Re-keys dbo.ef_Interaction from Id to QuestionId, renames ef_InteractionOption.InteractionId to
 * QuestionId, and points the foreign keys from ef_Widget and ef_InteractionOption at
 * Interaction.QuestionId. Up drops the foreign keys, indexes and primary keys that cover the
 * affected columns, then changes the columns, then rebuilds keys, indexes and foreign keys in that
 * order. Down runs the same steps back toward the old Id key.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class changeOfIdFieldInteractions : DbMigration
    {
        public override void Up()
        {
            // The foreign keys reference ef_Interaction's primary key, so they must go before that
            // key is dropped below.
            DropForeignKey("dbo.ef_Widget", "InteractionId", "dbo.ef_Interaction");
            DropForeignKey("dbo.ef_InteractionOption", "InteractionId", "dbo.ef_Interaction");
            DropIndex("dbo.ef_Widget", new[] { "InteractionId" });
            DropIndex("dbo.ef_InteractionOption", new[] { "InteractionId" });
            // The rename runs while no key or index covers the column, and later steps refer to it
            // as QuestionId.
            RenameColumn(table: "dbo.ef_InteractionOption", name: "InteractionId", newName: "QuestionId");
            DropPrimaryKey("dbo.ef_Interaction");
            DropPrimaryKey("dbo.ef_InteractionOption");
            AddColumn("dbo.ef_Interaction", "InteractionId", c => c.String(nullable: false, maxLength: 50));
            AlterColumn("dbo.ef_Widget", "InteractionId", c => c.String(nullable: false, maxLength: 64));
            AlterColumn("dbo.ef_Interaction", "QuestionId", c => c.String(nullable: false, maxLength: 64));
            AlterColumn("dbo.ef_InteractionOption", "Id", c => c.String(nullable: false, maxLength: 50));
            AlterColumn("dbo.ef_InteractionOption", "QuestionId", c => c.String(nullable: false, maxLength: 64));
            // QuestionId was made non-null and 64 characters above, which it needs to be a key;
            // both child columns were set to the same length so the foreign keys match.
            AddPrimaryKey("dbo.ef_Interaction", "QuestionId");
            AddPrimaryKey("dbo.ef_InteractionOption", "Id");
            CreateIndex("dbo.ef_Widget", "InteractionId");
            CreateIndex("dbo.ef_InteractionOption", "QuestionId");
            // Existing Widget.InteractionId values must now match Interaction.QuestionId values
            // for this constraint to be added.
            AddForeignKey("dbo.ef_Widget", "InteractionId", "dbo.ef_Interaction", "QuestionId");
            AddForeignKey("dbo.ef_InteractionOption", "QuestionId", "dbo.ef_Interaction", "QuestionId");
            // Dropped last, once no key or constraint refers to it.
            DropColumn("dbo.ef_Interaction", "Id");
        }
        
        public override void Down()
        {
            // Id comes back first so it can be re-keyed and referenced again below.
            AddColumn("dbo.ef_Interaction", "Id", c => c.String(nullable: false, maxLength: 50, unicode: false));
            DropForeignKey("dbo.ef_InteractionOption", "QuestionId", "dbo.ef_Interaction");
            DropForeignKey("dbo.ef_Widget", "InteractionId", "dbo.ef_Interaction");
            DropIndex("dbo.ef_InteractionOption", new[] { "QuestionId" });
            DropIndex("dbo.ef_Widget", new[] { "InteractionId" });
            DropPrimaryKey("dbo.ef_InteractionOption");
            DropPrimaryKey("dbo.ef_Interaction");
            AlterColumn("dbo.ef_InteractionOption", "QuestionId", c => c.String(nullable: false, maxLength: 50, unicode: false));
            AlterColumn("dbo.ef_InteractionOption", "Id", c => c.String(nullable: false, maxLength: 50, unicode: false));
            AlterColumn("dbo.ef_Interaction", "QuestionId", c => c.String(nullable: false, maxLength: 64, unicode: false));
            AlterColumn("dbo.ef_Widget", "InteractionId", c => c.String(nullable: false, maxLength: 50, unicode: false));
            DropColumn("dbo.ef_Interaction", "InteractionId");
            AddPrimaryKey("dbo.ef_InteractionOption", "Id");
            AddPrimaryKey("dbo.ef_Interaction", "Id");
            RenameColumn(table: "dbo.ef_InteractionOption", name: "QuestionId", newName: "InteractionId");
            CreateIndex("dbo.ef_InteractionOption", "InteractionId");
            CreateIndex("dbo.ef_Widget", "InteractionId");
            // The child columns are 50 characters again, matching Id.
            AddForeignKey("dbo.ef_InteractionOption", "InteractionId", "dbo.ef_Interaction", "Id");
            AddForeignKey("dbo.ef_Widget", "InteractionId", "dbo.ef_Interaction", "Id");
        }
    }
}
