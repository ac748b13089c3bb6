/*
 * Adds a nullable int column AssessmentTemplateId to dbo.ef_GroupAssessment, so existing rows hold
 * null, and drops the column on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class assessmentTemplateId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_GroupAssessment", "AssessmentTemplateId", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_GroupAssessment", "AssessmentTemplateId");
        }
    }
}
