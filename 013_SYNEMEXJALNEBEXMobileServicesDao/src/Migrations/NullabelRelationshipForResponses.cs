namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed class NullabelRelationshipForResponses : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(NullabelRelationshipForResponses));
        
        string IMigrationMetadata.Id
        {
            get { return "201404030840207_NullabelRelationshipForResponses"; }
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
            DropForeignKey("dbo.ItemResponses", "ResponseId", "dbo.MultipartResponses");
            DropIndex("dbo.ItemResponses", new[] { "ResponseId" });
            AlterColumn("dbo.ItemResponses", "ResponseId", c => c.Guid());
            CreateIndex("dbo.ItemResponses", "ResponseId");
            AddForeignKey("dbo.ItemResponses", "ResponseId", "dbo.MultipartResponses", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ItemResponses", "ResponseId", "dbo.MultipartResponses");
            DropIndex("dbo.ItemResponses", new[] { "ResponseId" });
            AlterColumn("dbo.ItemResponses", "ResponseId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ItemResponses", "ResponseId");
            AddForeignKey("dbo.ItemResponses", "ResponseId", "dbo.MultipartResponses", "Id", cascadeDelete: true);
        }
    }
}
