namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class asscolumnlength : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.AssessmentTemplates", "Name", c => c.String(nullable: false, maxLength: 150));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.AssessmentTemplates", "Name", c => c.String(nullable: false, maxLength: 50));
        }
    }
}
