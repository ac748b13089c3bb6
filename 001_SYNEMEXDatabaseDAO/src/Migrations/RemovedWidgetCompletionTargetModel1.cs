namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class RemovedWidgetCompletionTargetModel1 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(RemovedWidgetCompletionTargetModel1));
        
        string IMigrationMetadata.Id
        {
            get { return "201507031431287_RemovedWidgetCompletionTargetModel1"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.ef_WidgetCompletionTarget",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        CompletionTargetId = c.Guid(nullable: false),
                        WidgetId = c.Guid(nullable: false),
                        CreatedUtcDateTime = c.DateTime(),
                        CreatedGuid = c.Guid(),
                        ModifiedUtcDateTime = c.DateTime(),
                        ModifiedGuid = c.Guid(),
                        DeletedUtcDateTime = c.DateTime(),
                        DeletedGuid = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_CompletionTarget", t => t.CompletionTargetId)
                .ForeignKey("dbo.ef_Widget", t => t.WidgetId)
                .Index(t => t.CompletionTargetId)
                .Index(t => t.WidgetId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_WidgetCompletionTarget", "WidgetId", "dbo.ef_Widget");
            DropForeignKey("dbo.ef_WidgetCompletionTarget", "CompletionTargetId", "dbo.ef_CompletionTarget");
            DropIndex("dbo.ef_WidgetCompletionTarget", new[] { "WidgetId" });
            DropIndex("dbo.ef_WidgetCompletionTarget", new[] { "CompletionTargetId" });
            DropTable("dbo.ef_WidgetCompletionTarget");
        }
    }
}
