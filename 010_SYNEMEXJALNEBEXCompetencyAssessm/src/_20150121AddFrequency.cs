namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class _20150121AddFrequency : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AssessmentTemplates", "Frequency", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.AssessmentTemplates", "Frequency");
        }
    }
}
