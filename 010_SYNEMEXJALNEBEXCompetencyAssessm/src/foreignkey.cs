namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class foreignkey : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.AssessmentCompetencies", "AssessmentId");
            AddForeignKey("dbo.AssessmentCompetencies", "AssessmentId", "dbo.Assessments", "Id", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.AssessmentCompetencies", "AssessmentId", "dbo.Assessments");
            DropIndex("dbo.AssessmentCompetencies", new[] { "AssessmentId" });
        }
    }
}
