/*
 * Adds a required integer Ordinal column to the Competencies table on upgrade, and Down drops it
 * along with every stored ordinal.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddOrdinal : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Competencies", "Ordinal", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Competencies", "Ordinal");
        }
    }
}
