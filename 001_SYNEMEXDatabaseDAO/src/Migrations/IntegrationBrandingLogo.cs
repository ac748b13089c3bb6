namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class IntegrationBrandingLogo : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Integration", "BrandingLogo", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Integration", "BrandingLogo");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201611281353497_IntegrationBrandingLogo"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(IntegrationBrandingLogo));
    }
}
