using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.Database.DAO.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class PODMigration : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PODMigration));
        
        string IMigrationMetadata.Id
        {
            get { return "202103112132176_PODMigration"; }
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
                "dbo.ef_mu_PodAssessmentResults",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        CohortName = c.String(),
                        ExternalReference = c.Int(nullable: false),
                        ExternalExamineeId = c.Int(nullable: false),
                        ExamineeResponses = c.String(storeType: "xml"),
                        ExamineeResponsesString = c.String(storeType: "xml"),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_mu_PodAssessmentResults");
        }
    }
}
