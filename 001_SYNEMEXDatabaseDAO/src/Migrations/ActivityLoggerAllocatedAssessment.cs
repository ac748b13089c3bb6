using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
 
namespace SYNEMEX.Database.DAO.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class ActivityLoggerAllocatedAssessment : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ActivityLoggerAllocatedAssessment));

        string IMigrationMetadata.Id
        {
            get { return "201511051733325_ActivityLoggerAllocatedAssessment"; }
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
                "dbo.ef_ActivityLog",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        StatusCode = c.Int(nullable: false),
                        EntityTypeCode = c.Int(nullable: false),
                        EntityId = c.Guid(nullable: false),
                        CreatorId = c.Guid(nullable: false),
                        CreatedTick = c.DateTime(),
                        AssessmentId = c.Guid(),
                        LastModifiedTick = c.DateTime(),
                        LastModifiedById = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_AllocatedDeploymentAsssessment",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        DeploymentAssessmentId = c.Guid(nullable: false),
                        LoggerId = c.Guid(nullable: false),
                        StatusCode = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_AllocatedDeploymentAsssessment");
            DropTable("dbo.ef_ActivityLog");
        }
    }
}
