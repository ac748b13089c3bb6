namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed class Addproducts : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Addproducts));
        
        string IMigrationMetadata.Id
        {
            get { return "201403101324366_Addproducts"; }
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
                "dbo.Products",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Key_ResourceKey = c.String(),
                        Name_ResourceKey = c.String(),
                        Description_ResourceKey = c.String(),
                        Branding_Id = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Brandings", t => t.Branding_Id)
                .Index(t => t.Branding_Id);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Products", "Branding_Id", "dbo.Brandings");
            DropIndex("dbo.Products", new[] { "Branding_Id" });
            DropTable("dbo.Products");
        }
    }
}
