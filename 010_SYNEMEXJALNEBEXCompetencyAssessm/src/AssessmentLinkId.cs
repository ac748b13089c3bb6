namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class AssessmentLinkId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Assessments", "LinkedAssessmentId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Assessments", "LinkedAssessmentId");
        }
    }
}
