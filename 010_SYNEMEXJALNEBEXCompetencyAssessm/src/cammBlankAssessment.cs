namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class cammBlankAssessment : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AssessmentTemplates", "BlankAssessment", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssessmentTemplates", "BlankAssessment");
        }
    }
}
