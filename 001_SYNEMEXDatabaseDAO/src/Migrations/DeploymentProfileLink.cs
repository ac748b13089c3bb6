namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class DeploymentProfileLink : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DeploymentProfileLink));
        
        string IMigrationMetadata.Id
        {
            get { return "201610180801253_DeploymentProfileLink"; }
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
            AddColumn("dbo.ef_DeploymentProfile", "LinkedProfileId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentProfile", "LinkedProfileId");
        }
    }
}
