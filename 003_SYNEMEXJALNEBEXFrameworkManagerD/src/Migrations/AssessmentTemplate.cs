namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.0.2-21211")]
    public partial class AssessmentTemplate : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AssessmentCriterias", "AssessmentTemplateId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssessmentCriterias", "AssessmentTemplateId");
        }
    }
}
