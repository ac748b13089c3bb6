/*
 * Gives Modifier a default of 1, so inserts that omit it store 1. Existing rows keep their values,
 * and Down removes the default.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddModifierDefault : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.FrameworkTemplates", "Modifier", c => c.Double(nullable: false, defaultValue: 1));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.FrameworkTemplates", "Modifier", c => c.Double(nullable: false));
        }
    }
}
