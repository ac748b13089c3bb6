namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class rolerecipientForGeneral : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentAssessmentSettings", "RoleRecipient", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentAssessmentSettings", "RoleRecipient");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201611251017234_rolerecipientForGeneral"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(rolerecipientForGeneral));
    }
}
