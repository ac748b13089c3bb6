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
    public sealed class addEvidenceIdtotempStorage : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            AddColumn("dbo.CompetencyEvidenceResponses", "EvidenceId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.CompetencyEvidenceResponses", "EvidenceId");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201404151317577_addEvidenceIdtotempStorage"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new System.Resources.ResourceManager(typeof(addEvidenceIdtotempStorage));
    }
}
