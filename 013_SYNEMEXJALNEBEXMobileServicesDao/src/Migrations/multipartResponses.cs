namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed class multipartResponses : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(multipartResponses));
        
        string IMigrationMetadata.Id
        {
            get { return "201404011032187_multipartResponses"; }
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
                "dbo.MultipartResponses",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        status = c.Int(nullable: false),
                        time = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ItemResponses",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        status = c.Int(nullable: false),
                        index = c.Int(nullable: false),
                        time = c.DateTime(nullable: false),
                        ResponseId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.MultipartResponses", t => t.ResponseId, cascadeDelete: true)
                .Index(t => t.ResponseId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ItemResponses", "ResponseId", "dbo.MultipartResponses");
            DropIndex("dbo.ItemResponses", new[] { "ResponseId" });
            DropTable("dbo.ItemResponses");
            DropTable("dbo.MultipartResponses");
        }
    }
}
