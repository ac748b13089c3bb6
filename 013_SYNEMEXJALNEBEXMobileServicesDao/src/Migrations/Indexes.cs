namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class Indexes : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Indexes));
        
        string IMigrationMetadata.Id
        {
            get { return "201407041131083_Indexes"; }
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
            try
            {
                Sql("IF EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_UserId_DeviceId' AND object_id = OBJECT_ID('dbo.OAuthTokens')) DROP INDEX [IX_UserId_DeviceId] ON [dbo].[OAuthTokens]");
                Sql("IF EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_Branding_Id' AND object_id = OBJECT_ID('dbo.Products')) DROP INDEX [IX_Branding_Id] ON [dbo].[Products]");
                Sql("IF EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_ResponseId' AND object_id = OBJECT_ID('dbo.ItemResponses')) DROP INDEX [IX_ResponseId] ON [dbo].[ItemResponses]");
                Sql("IF EXISTS (SELECT 1 FROM sys.indexes WHERE name = 'IX_Logo_Id' AND object_id = OBJECT_ID('dbo.Brandings')) DROP INDEX [IX_Logo_Id] ON [dbo].[Brandings]");
            }
            catch (Exception)
            {
            }

            CreateIndex("dbo.Brandings", "Logo_Id");
            CreateIndex("dbo.ItemResponses", "ResponseId");
            CreateIndex("dbo.Products", "Branding_Id");
            CreateIndex("dbo.OAuthTokens", new[] { "UserId", "DeviceId" });
        }
        
        public override void Down()
        {
            DropIndex("dbo.OAuthTokens", new[] { "UserId", "DeviceId" });
            DropIndex("dbo.Products", new[] { "Branding_Id" });
            DropIndex("dbo.ItemResponses", new[] { "ResponseId" });
            DropIndex("dbo.Brandings", new[] { "Logo_Id" });
        }
    }
}
