/*
 * Reshapes the link table dbo.ef_dw_InteractionChoiceInteractionMapping, which joins rows of
 * dbo.ef_dw_InteractionChoice to rows of dbo.ef_dw_InteractionMapping. The Entity Framework
 * migration runner calls Up when applying the migration and Down when reverting it. Up replaces an
 * eight-column table, holding both parents' full keys, with a five-column table whose key columns
 * are shared by both links. Down rebuilds the eight-column shape, then recreates its indexes and
 * foreign keys.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Data.Entity.Migrations;
    using System.Linq;

    public partial class dw_removechoicemanytomany : DbMigration
    {
        /// <summary>
        /// Steps run in dependency order: the two foreign keys, then their indexes, then the table
        /// itself.
        /// </summary>
        public override void Up()
        {
            // Each four-column list is the child side of one composite foreign key. The first
            // belongs to the choice link and the second to the mapping link.
            DropForeignKey("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "dw_InteractionChoice_DeployedAssessmentId", "dw_InteractionChoice_InteractionId", "dw_InteractionChoice_Id", "dw_InteractionChoice_ItemId" }, "dbo.ef_dw_InteractionChoice");
            DropForeignKey("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "dw_InteractionMapping_DeployedAssessmentId", "dw_InteractionMapping_InteractionId", "dw_InteractionMapping_Id", "dw_InteractionMapping_ItemId" }, "dbo.ef_dw_InteractionMapping");
            DropIndex("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "dw_InteractionChoice_DeployedAssessmentId", "dw_InteractionChoice_InteractionId", "dw_InteractionChoice_Id", "dw_InteractionChoice_ItemId" });
            DropIndex("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "dw_InteractionMapping_DeployedAssessmentId", "dw_InteractionMapping_InteractionId", "dw_InteractionMapping_Id", "dw_InteractionMapping_ItemId" });
            // Dropping the table discards its rows, and no step copies data into the new table, so
            // it starts empty.
            DropTable("dbo.ef_dw_InteractionChoiceInteractionMapping");
            // DeployedAssessmentId, InteractionId and ItemId now appear once and are used by both
            // foreign keys. So a row can only link a choice and a mapping from the same
            // assessment, interaction and item. The five-column primary key allows one row per
            // such pair, and inserting a duplicate fails.
            CreateTable(
                "dbo.ef_dw_InteractionChoiceInteractionMapping",
                c => new
                    {
                        DeployedAssessmentId = c.Int(nullable: false),
                        InteractionId = c.String(nullable: false, maxLength: 100),
                        ItemId = c.String(nullable: false, maxLength: 100),
                        ChoiceId = c.String(nullable: false, maxLength: 100),
                        MappingId = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(t => new { t.DeployedAssessmentId, t.InteractionId, t.ItemId, t.ChoiceId, t.MappingId })
                .ForeignKey(
                    "dbo.ef_dw_InteractionChoice",
                    t => new { t.DeployedAssessmentId, t.InteractionId, t.ChoiceId, t.ItemId })
                .ForeignKey(
                    "dbo.ef_dw_InteractionMapping",
                    t => new { t.DeployedAssessmentId, t.InteractionId, t.MappingId, t.ItemId })
                .Index(t => new { t.DeployedAssessmentId, t.InteractionId, t.MappingId, t.ItemId })
                .Index(t => t.ChoiceId, name: "IX_DeployedAssessmentId_InteractionId_ChoiceId_ItemId");
        }

        /// <summary>
        /// Down reverses Up by rebuilding the table with each parent's key copied under its own
        /// column prefix.
        /// </summary>
        public override void Down()
        {
            // As in Up, any existing rows are lost here.
            DropTable("dbo.ef_dw_InteractionChoiceInteractionMapping");
            // The primary key covers all eight columns. Both sides keep separate copies of the
            // assessment, interaction and item values, so nothing forces them to match.
            var builder = CreateTable(
                "dbo.ef_dw_InteractionChoiceInteractionMapping",
                c => new
                    {
                        dw_InteractionChoice_DeployedAssessmentId = c.Int(nullable: false),
                        dw_InteractionChoice_InteractionId = c.String(nullable: false, maxLength: 100),
                        dw_InteractionChoice_Id = c.String(nullable: false, maxLength: 100),
                        dw_InteractionChoice_ItemId = c.String(nullable: false, maxLength: 100),
                        dw_InteractionMapping_DeployedAssessmentId = c.Int(nullable: false),
                        dw_InteractionMapping_InteractionId = c.String(nullable: false, maxLength: 100),
                        dw_InteractionMapping_Id = c.String(nullable: false, maxLength: 100),
                        dw_InteractionMapping_ItemId = c.String(nullable: false, maxLength: 100),
                    })
                .PrimaryKey(
                    t => new
                        {
                            t.dw_InteractionChoice_DeployedAssessmentId,
                            t.dw_InteractionChoice_InteractionId,
                            t.dw_InteractionChoice_Id,
                            t.dw_InteractionChoice_ItemId,
                            t.dw_InteractionMapping_DeployedAssessmentId,
                            t.dw_InteractionMapping_InteractionId,
                            t.dw_InteractionMapping_Id,
                            t.dw_InteractionMapping_ItemId,
                        });
            DropForeignKey("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "DeployedAssessmentId", "InteractionId", "MappingId", "ItemId" }, "dbo.ef_dw_InteractionMapping");
            DropForeignKey("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "DeployedAssessmentId", "InteractionId", "ChoiceId", "ItemId" }, "dbo.ef_dw_InteractionChoice");
            DropIndex("dbo.ef_dw_InteractionChoiceInteractionMapping", "IX_DeployedAssessmentId_InteractionId_ChoiceId_ItemId");
            DropIndex("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "DeployedAssessmentId", "InteractionId", "MappingId", "ItemId" });
            // The indexes on the prefixed columns are created before the foreign keys that use
            // them. They mirror the two indexes that Up drops.
            CreateIndex(
                "dbo.ef_dw_InteractionChoiceInteractionMapping",
                new[] { "dw_InteractionMapping_DeployedAssessmentId", "dw_InteractionMapping_InteractionId", "dw_InteractionMapping_Id", "dw_InteractionMapping_ItemId" });
            CreateIndex(
                "dbo.ef_dw_InteractionChoiceInteractionMapping",
                new[] { "dw_InteractionChoice_DeployedAssessmentId", "dw_InteractionChoice_InteractionId", "dw_InteractionChoice_Id", "dw_InteractionChoice_ItemId" });
            // Child columns map by position onto the parent's (DeployedAssessmentId,
            // InteractionId, Id, ItemId). For example, dw_InteractionMapping_Id maps to Id and
            // dw_InteractionMapping_ItemId maps to ItemId.
            AddForeignKey("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "dw_InteractionMapping_DeployedAssessmentId", "dw_InteractionMapping_InteractionId", "dw_InteractionMapping_Id", "dw_InteractionMapping_ItemId" }, "dbo.ef_dw_InteractionMapping", new[] { "DeployedAssessmentId", "InteractionId", "Id", "ItemId" });
            // The choice link follows the same mapping, so dw_InteractionChoice_Id references the
            // Id column of dbo.ef_dw_InteractionChoice.
            AddForeignKey("dbo.ef_dw_InteractionChoiceInteractionMapping", new[] { "dw_InteractionChoice_DeployedAssessmentId", "dw_InteractionChoice_InteractionId", "dw_InteractionChoice_Id", "dw_InteractionChoice_ItemId" }, "dbo.ef_dw_InteractionChoice", new[] { "DeployedAssessmentId", "InteractionId", "Id", "ItemId" });
        }
    }
}
