namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class AssessmentIntegratonLink : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_IntegrationAssessment",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Position = c.Int(nullable: false),
                        DeploymentAssessment = c.Guid(),
                        DeploymentId = c.Int(nullable: false),
                        Integration = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_IntegrationAssessment");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201611240954427_AssessmentIntegratonLink"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AssessmentIntegratonLink));
    }
}
