namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class SendRecipientEmailFlag : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SendRecipientEmailFlag));
        
        string IMigrationMetadata.Id
        {
            get { return "201610270840395_SendRecipientEmailFlag"; }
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
            AddColumn("dbo.ef_DeploymentAssessmentSettings", "SendRecipientEmail", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentAssessmentSettings", "SendRecipientEmail");
        }
    }
}
