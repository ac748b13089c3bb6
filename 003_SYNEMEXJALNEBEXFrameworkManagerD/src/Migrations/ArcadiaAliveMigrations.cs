/*
 * Entity Framework migration that adds CompType and AssessmentId to Competencies and LevelOrderBy
 * to FrameworkTemplates, with Down dropping the same three columns in reverse order.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ArcadiaAliveMigrations : DbMigration
    {
        public override void Up()
        {
            // CompType and LevelOrderBy are non-nullable, so existing rows need a value for them;
            // AssessmentId stays nullable.
            AddColumn("dbo.Competencies", "CompType", c => c.Int(nullable: false));
            AddColumn("dbo.Competencies", "AssessmentId", c => c.Int());
            AddColumn("dbo.FrameworkTemplates", "LevelOrderBy", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.FrameworkTemplates", "LevelOrderBy");
            DropColumn("dbo.Competencies", "AssessmentId");
            DropColumn("dbo.Competencies", "CompType");
        }
    }
}
