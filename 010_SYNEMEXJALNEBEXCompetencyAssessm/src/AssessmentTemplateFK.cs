/*
 * Indexes dbo.Assessments.AssessmentTemplateId and makes it a foreign key to
 * dbo.AssessmentTemplates.Id. Down removes both.
 */
namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AssessmentTemplateFK : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.Assessments", "AssessmentTemplateId");
            // Cascade delete removes a template's assessments when the template row is deleted.
            AddForeignKey("dbo.Assessments", "AssessmentTemplateId", "dbo.AssessmentTemplates", "Id", cascadeDelete: true);
        }
        
        public override void Down()
        {
            // The key is dropped before the index, the reverse of the order Up uses.
            DropForeignKey("dbo.Assessments", "AssessmentTemplateId", "dbo.AssessmentTemplates");
            DropIndex("dbo.Assessments", new[] { "AssessmentTemplateId" });
        }
    }
}
