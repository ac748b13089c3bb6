namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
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
