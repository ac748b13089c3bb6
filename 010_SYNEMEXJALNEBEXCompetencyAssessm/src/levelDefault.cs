namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class levelDefault : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AssessmentTemplates", "DefaultLevel", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssessmentTemplates", "DefaultLevel");
        }
    }
}
