namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class Integration : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Integration));
        
        string IMigrationMetadata.Id
        {
            get { return "201611221626274_Integration"; }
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
                "dbo.ef_Integration",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        SynemexSetting = c.Int(nullable: false),
                        OAuthCustomerToken = c.String(),
                        ShopifySetting = c.Int(nullable: false),
                        OAuthShopifyStoreName = c.String(),
                        OAuthShopifyAccessToken = c.String(),
                        IsShopifyActive = c.Boolean(nullable: false),
                        LastDateProductsPull = c.DateTime(),
                        SynemexUserId = c.Guid(),
                        LastDateOrdersPull = c.DateTime(),
                        ShopifyUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_IntegrationQueue",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Type = c.Int(nullable: false),
                        ProductExternalId = c.String(),
                        Status = c.String(unicode: false),
                        StartDate = c.DateTime(),
                        StoreId = c.Guid(),
                        IsFinished = c.Boolean(nullable: false),
                        FinishDate = c.DateTime(),
                        IsFailed = c.Boolean(nullable: false),
                        CreatedDate = c.DateTime(),
                        UpdatedDate = c.DateTime(),
                        SubStoreProductAddId = c.Guid(),
                        IsFromMkeMe = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_IntegrationQueue");
            DropTable("dbo.ef_Integration");
        }
    }
}
