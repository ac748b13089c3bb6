namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed class AddTokens : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddTokens));
        
        string IMigrationMetadata.Id
        {
            get { return "201403131021551_AddTokens"; }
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
                "dbo.OAuthTokens",
                c => new
                    {
                        UserId = c.Guid(nullable: false),
                        DeviceToken = c.String(nullable: false, maxLength: 128),
                        ProductId = c.Guid(nullable: false),
                        Token = c.DateTime(nullable: false),
                        LoginProvider = c.String(),
                        ExpiryDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => new { t.UserId, t.DeviceToken });
        }
        
        public override void Down()
        {
            DropTable("dbo.OAuthTokens");
        }
    }
}
