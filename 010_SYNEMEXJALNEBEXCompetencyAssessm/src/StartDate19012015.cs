namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class StartDate19012015 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AssessmentTemplates", "StartDate", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssessmentTemplates", "StartDate");
        }
    }
}
