namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class ModifiedAspNetProfileToIncludeDashboardSettings : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ModifiedAspNetProfileToIncludeDashboardSettings));
        
        string IMigrationMetadata.Id
        {
            get { return "201507091642169_ModifiedAspNetProfileToIncludeDashboardSettings"; }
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
            this.AddColumn("dbo.aspnet_Profile", "DashboardDataAge", c => c.Byte(nullable: false));
            this.AddColumn("dbo.aspnet_Profile", "HomePageIsDefault", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            this.DropColumn("dbo.aspnet_Profile", "HomePageIsDefault");
            this.DropColumn("dbo.aspnet_Profile", "DashboardDataAge");
        }
    }
}
