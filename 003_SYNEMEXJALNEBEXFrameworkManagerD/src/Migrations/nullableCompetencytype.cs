/*
 * Entity Framework migration that makes Competencies.CompType nullable on Up and non-nullable
 * again on Down.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class nullableCompetencytype : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Competencies", "CompType", c => c.Int());
        }
        
        public override void Down()
        {
            // Any row holding a null CompType will make this alter fail.
            AlterColumn("dbo.Competencies", "CompType", c => c.Int(nullable: false));
        }
    }
}
