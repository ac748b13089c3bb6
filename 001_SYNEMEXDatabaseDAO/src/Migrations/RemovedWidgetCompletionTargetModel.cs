/*
 * Drops the widget-to-completion-target join table that AddedWidgetCompletionTargetModel created.
 * Down puts back the same columns, indexes and foreign keys, so stepping back past this migration
 * restores the earlier schema. Any link rows in the table are lost on Up, and Down does not bring
 * them back.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RemovedWidgetCompletionTargetModel : DbMigration
    {
        public override void Up()
        {
            // This is the same teardown as the add migration's Down, only with the two keys taken
            // in the other order. Each step names its constraint or index by table and column, so
            // that order has no effect.
            DropForeignKey("dbo.ef_WidgetCompletionTarget", "CompletionTargetId", "dbo.ef_CompletionTarget");
            DropForeignKey("dbo.ef_WidgetCompletionTarget", "WidgetId", "dbo.ef_Widget");
            DropIndex("dbo.ef_WidgetCompletionTarget", new[] { "CompletionTargetId" });
            DropIndex("dbo.ef_WidgetCompletionTarget", new[] { "WidgetId" });
            DropTable("dbo.ef_WidgetCompletionTarget");
        }
        
        public override void Down()
        {
            // The table is recreated with only its primary key here. Its two indexes and foreign
            // keys follow as separate steps rather than being chained on as in the add migration.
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
                .PrimaryKey(t => t.Id);
            
            CreateIndex("dbo.ef_WidgetCompletionTarget", "WidgetId");
            CreateIndex("dbo.ef_WidgetCompletionTarget", "CompletionTargetId");
            // The foreign keys go on last, once the table and its indexes exist, and they point at
            // the Id column of each principal table.
            AddForeignKey("dbo.ef_WidgetCompletionTarget", "WidgetId", "dbo.ef_Widget", "Id");
            AddForeignKey("dbo.ef_WidgetCompletionTarget", "CompletionTargetId", "dbo.ef_CompletionTarget", "Id");
        }
    }
}
