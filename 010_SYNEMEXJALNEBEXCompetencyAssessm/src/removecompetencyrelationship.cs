using System.CodeDom.Compiler;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed class removecompetencyrelationship : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            DropForeignKey("dbo.CompetencyEvidenceResponses", "CompetencyId", "dbo.AssessmentCompetencies");
            DropIndex("dbo.CompetencyEvidenceResponses", new[] { "CompetencyId" });
        }
        
        public override void Down()
        {
            CreateIndex("dbo.CompetencyEvidenceResponses", "CompetencyId");
            AddForeignKey("dbo.CompetencyEvidenceResponses", "CompetencyId", "dbo.AssessmentCompetencies", "Id", cascadeDelete: true);
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201404151129401_removecompetencyrelationship"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new System.Resources.ResourceManager(typeof(removecompetencyrelationship));
    }
}
