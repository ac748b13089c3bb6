/*
 * Adds the ef_AbActionsInAssessments table, which pairs a version number with a question action,
 * and adds a Removed flag to ef_QbQuestionAction; Down undoes both.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddsVersioningForAllocatedAssessments : DbMigration
    {
        public override void Up()
        {
            // Id is a database-generated Guid, and QbQuestionActionId is nullable but indexed and
            // constrained to ef_QbQuestionAction.
            CreateTable(
                "dbo.ef_AbActionsInAssessments",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        QbQuestionActionId = c.Guid(),
                        Version = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_QbQuestionAction", t => t.QbQuestionActionId)
                .Index(t => t.QbQuestionActionId);
            
            // A non-nullable Boolean, so every action row must carry a Removed value.
            AddColumn("dbo.ef_QbQuestionAction", "Removed", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // The foreign key and its index are dropped first, before the table they belong to.
            DropForeignKey("dbo.ef_AbActionsInAssessments", "QbQuestionActionId", "dbo.ef_QbQuestionAction");
            DropIndex("dbo.ef_AbActionsInAssessments", new[] { "QbQuestionActionId" });
            DropColumn("dbo.ef_QbQuestionAction", "Removed");
            DropTable("dbo.ef_AbActionsInAssessments");
        }
    }
}
