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
    public sealed class AssessmentResponses : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            this.CreateTable(
                "dbo.AssessmentResponses",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        UserId = c.Int(nullable: false),
                        DateCreated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            this.CreateTable(
                "dbo.CompetencyEvidenceResponses",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Rank = c.Int(nullable: false),
                        Comment = c.String(),
                        IsValid = c.Boolean(nullable: false),
                        EvidenceUserId = c.Int(nullable: false),
                        UserId = c.Int(nullable: false),
                        AssessmentId = c.Guid(nullable: false),
                        DateCreated = c.DateTime(nullable: false),
                        CompetencyId = c.Guid(nullable: false),
                        ResponseId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.AssessmentCompetencies", t => t.CompetencyId)
                .ForeignKey("dbo.AssessmentResponses", t => t.ResponseId, cascadeDelete: true)
                .Index(t => t.CompetencyId)
                .Index(t => t.ResponseId);
            
        }
        
        public override void Down()
        {
            this.DropForeignKey("dbo.CompetencyEvidenceResponses", "ResponseId", "dbo.AssessmentResponses");
            this.DropForeignKey("dbo.CompetencyEvidenceResponses", "CompetencyId", "dbo.AssessmentCompetencies");
            this.DropIndex("dbo.CompetencyEvidenceResponses", new[] { "ResponseId" });
            this.DropIndex("dbo.CompetencyEvidenceResponses", new[] { "CompetencyId" });
            this.DropTable("dbo.CompetencyEvidenceResponses");
            this.DropTable("dbo.AssessmentResponses");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201404031302191_AssessmentResponses"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        private readonly ResourceManager Resources = new System.Resources.ResourceManager(typeof(AssessmentResponses));
    }
}
