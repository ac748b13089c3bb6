using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
 
namespace SYNEMEX.Database.DAO.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class AssessmentRemovalAction : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AssessmentRemovalAction));

        string IMigrationMetadata.Id
        {
            get { return "201511051601121_AssessmentRemovalAction"; }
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
            AddColumn("dbo.ef_DeploymentAssessment", "RemoveAction", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentAssessment", "RemoveAction");
        }
    }
}
