/*
 * Creates the ef_AssessmentLink table, which ties a deployment and a teacher to allocated
 * assessments and optionally to a template; Down removes it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddedTheAssessmentLinksModel : DbMigration
    {
        public override void Up()
        {
            // Only Id is keyed and no foreign keys are declared, so the other ids are not checked
            // against any table; AssessmentTemplateid and DeletedTimestamp may be null.
            CreateTable(
                "dbo.ef_AssessmentLink",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        DeploymentId = c.Int(nullable: false),
                        TeacherId = c.Int(nullable: false),
                        UpdatedByAllocatedAssessmentId = c.Guid(nullable: false),
                        AllocatedAssessmentId = c.Guid(nullable: false),
                        AssessmentTemplateid = c.Guid(),
                        DeletedTimestamp = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_AssessmentLink");
        }
    }
}
