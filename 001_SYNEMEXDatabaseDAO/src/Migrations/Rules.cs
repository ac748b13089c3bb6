/*
 * Defines an Entity Framework schema migration that adds four tables for deployment profiles and
 * their assessments, groups and assessment settings. Up creates the tables with their keys,
 * foreign keys and indexes, and Down removes them again. The migration's id and target model come
 * from the generated partial half of this class.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Rules : DbMigration
    {
        public override void Up()
        {
            // The key is the pair (Id, DeploymentProfileId), so a row is identified by both
            // values. The non-nullable DeploymentProfileId also ties every row to one profile and
            // is indexed.
            CreateTable(
                "dbo.ef_DeploymentAssessment",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        DeploymentProfileId = c.Guid(nullable: false),
                        NumberOfAssessmentsUsed = c.Int(nullable: false),
                        AllowedNumberOfAssessments = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.Id, t.DeploymentProfileId })
                .ForeignKey("dbo.ef_DeploymentProfile", t=>t.DeploymentProfileId)
                .Index(t => t.DeploymentProfileId);
            
            // Profile is the parent row that the assessment and group tables reference. Apart from
            // Id and AllowedNumberOfProfiles every column is nullable, so a row can be inserted
            // with only those two set.
            CreateTable(
                "dbo.ef_DeploymentProfile",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        DateCreated = c.DateTime(),
                        Name = c.String(),
                        AllowedNumberOfProfiles = c.Int(nullable: false),
                        NumberOfProfilesUsed = c.Int(),
                        CreatedDate = c.DateTime(),
                        CreatedUserId = c.Guid(),
                        ModifiedDate = c.DateTime(),
                        ModifiedUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Besides its profile, each group row must point at an ef_Organisation row through
            // GroupId. This migration does not create that table, so it has to exist already.
            CreateTable(
                "dbo.ef_DeploymentGroup",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        DeploymentProfileId = c.Guid(nullable: false),
                        AllowedNumberOfUsers = c.Int(nullable: false),
                        GroupId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.Id, t.DeploymentProfileId })
                .ForeignKey("dbo.ef_DeploymentProfile", t => t.DeploymentProfileId)
                .ForeignKey("dbo.ef_Organisation",t=>t.GroupId)
                .Index(t => t.DeploymentProfileId)
                .Index(t => t.GroupId);
            
            // The foreign key matches the assessment table's two-column key through the nullable
            // pair DeploymentAssessment_Id and DeploymentAssessment_DeploymentProfileId, not
            // through DeploymentAssessmentId. A settings row with both pair values null links to
            // no assessment.
            CreateTable(
                "dbo.ef_DeploymentAssessmentSettings",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        DeploymentAssessmentId = c.Guid(nullable: false),
                        DaysToComplete = c.Int(nullable: false),
                        DateCreated = c.DateTime(),
                        AllowCreatingDevices = c.Boolean(nullable: false),
                        DeleteUnsubmitted = c.Boolean(nullable: false),
                        DeploymentAssessment_Id = c.Guid(),
                        DeploymentAssessment_DeploymentProfileId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.DeploymentAssessmentId })
                .ForeignKey("dbo.ef_DeploymentAssessment", t=>new { t.DeploymentAssessment_Id, t.DeploymentAssessment_DeploymentProfileId })
                .Index(t => new { t.DeploymentAssessment_Id, t.DeploymentAssessment_DeploymentProfileId });
        }
        
        /// <summary>
        /// Constraints are dropped first, then indexes, then tables, because a table cannot be
        /// dropped while a foreign key still references it.
        /// </summary>
        public override void Down()
        {
            // Both column names are given so the call names the two-column constraint created in
            // Up.
            DropForeignKey("dbo.ef_DeploymentAssessmentSettings", new[] { "DeploymentAssessment_Id", "DeploymentAssessment_DeploymentProfileId" }, "dbo.ef_DeploymentAssessment");
            DropForeignKey("dbo.ef_DeploymentAssessment", "DeploymentProfileId", "dbo.ef_DeploymentProfile");
            // Only the constraint to ef_Organisation is dropped; the organisation table stays
            // because Up did not create it.
            DropForeignKey("dbo.ef_DeploymentGroup", "GroupId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_DeploymentGroup", "DeploymentProfileId", "dbo.ef_DeploymentProfile");
            DropIndex("dbo.ef_DeploymentAssessmentSettings", new[] { "DeploymentAssessment_Id", "DeploymentAssessment_DeploymentProfileId" });
            DropIndex("dbo.ef_DeploymentGroup", new[] { "GroupId" });
            DropIndex("dbo.ef_DeploymentGroup", new[] { "DeploymentProfileId" });
            DropIndex("dbo.ef_DeploymentAssessment", new[] { "DeploymentProfileId" });
            DropTable("dbo.ef_DeploymentAssessmentSettings");
            DropTable("dbo.ef_DeploymentGroup");
            DropTable("dbo.ef_DeploymentProfile");
            DropTable("dbo.ef_DeploymentAssessment");
        }
    }
}
