/*
 * Adds a join table that links a widget row to a completion target row by their Guid keys, plus
 * nullable created, updated and deleted stamps with the Guid of who made each change. Up builds
 * the table and Down removes it again. RemovedWidgetCompletionTargetModel mirrors these two steps
 * in reverse.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddedWidgetCompletionTargetModel : DbMigration
    {
        public override void Up()
        {
            // Both link columns are non-nullable, so every row must name an existing widget and
            // completion target. Each gets its own index for lookups from either side.
            CreateTable(
                "dbo.ef_WidgetCompletionTarget",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        CompletionTargetId = c.Guid(nullable: false),
                        WidgetId = c.Guid(nullable: false),
                        Created = c.DateTime(),
                        CreatedBy = c.Guid(),
                        Updated = c.DateTime(),
                        UpdatedBy = c.Guid(),
                        Deleted = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_CompletionTarget", t => t.CompletionTargetId)
                .ForeignKey("dbo.ef_Widget", t => t.WidgetId)
                .Index(t => t.CompletionTargetId)
                .Index(t => t.WidgetId);
        }
        
        public override void Down()
        {
            // Teardown runs in the reverse of Up: the constraints come off first, then the indexes
            // on their columns, and the table last.
            DropForeignKey("dbo.ef_WidgetCompletionTarget", "WidgetId", "dbo.ef_Widget");
            DropForeignKey("dbo.ef_WidgetCompletionTarget", "CompletionTargetId", "dbo.ef_CompletionTarget");
            DropIndex("dbo.ef_WidgetCompletionTarget", new[] { "WidgetId" });
            DropIndex("dbo.ef_WidgetCompletionTarget", new[] { "CompletionTargetId" });
            DropTable("dbo.ef_WidgetCompletionTarget");
        }
    }
}
