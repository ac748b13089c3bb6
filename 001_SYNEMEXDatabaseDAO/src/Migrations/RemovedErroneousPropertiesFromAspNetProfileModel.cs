namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class RemovedErroneousPropertiesFromAspNetProfileModel : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(RemovedErroneousPropertiesFromAspNetProfileModel));
        
        string IMigrationMetadata.Id
        {
            get { return "201507101140033_RemovedErroneousPropertiesFromAspNetProfileModel"; }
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
            this.DropColumn("dbo.aspnet_Profile", "DashboardDataAge");
            this.DropColumn("dbo.aspnet_Profile", "HomePageIsDefault");
        }
        
        public override void Down()
        {
            this.AddColumn("dbo.aspnet_Profile", "HomePageIsDefault", c => c.Boolean(nullable: false));
            this.AddColumn("dbo.aspnet_Profile", "DashboardDataAge", c => c.Byte(nullable: false));
        }
    }
}
