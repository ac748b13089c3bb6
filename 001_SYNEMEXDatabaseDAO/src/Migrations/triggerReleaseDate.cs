namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class triggerReleaseDate : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(triggerReleaseDate));
        
        string IMigrationMetadata.Id
        {
            get { return "201610181553266_triggerReleaseDate"; }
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
            AddColumn("dbo.ef_DeploymentAssessmentSettings", "TriggerReleaseDate", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentAssessmentSettings", "TriggerReleaseDate");
        }
    }
}
