using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Resources;

namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed class addsAssessmentId1 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.AssessmentResponses", "SubmitId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssessmentResponses", "SubmitId");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201404041450128_addsAssessmentId1"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new System.Resources.ResourceManager(typeof(addsAssessmentId1));
    }
}
