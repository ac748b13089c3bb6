namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed class FirstInstall : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(FirstInstall));
        
        string IMigrationMetadata.Id
        {
            get { return "201403101239559_FirstInstall"; }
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
                "dbo.Brandings",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Key_ResourceKey = c.String(),
                        Title_ResourceKey = c.String(),
                        Website_ResourceKey = c.String(),
                        Bio_ResourceKey = c.String(),
                        Logo_Id = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Logoes", t => t.Logo_Id)
                .Index(t => t.Logo_Id);
            
            CreateTable(
                "dbo.Logoes",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ImageData = c.Binary(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Brandings", "Logo_Id", "dbo.Logoes");
            DropIndex("dbo.Brandings", new[] { "Logo_Id" });
            DropTable("dbo.Logoes");
            DropTable("dbo.Brandings");
        }
    }
}
