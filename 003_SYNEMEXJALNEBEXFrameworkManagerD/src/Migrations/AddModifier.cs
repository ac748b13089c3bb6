/*
 * Adds a non-null floating-point Modifier column to FrameworkTemplates; Down drops the column
 * along with its values.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddModifier : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.FrameworkTemplates", "Modifier", c => c.Double(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.FrameworkTemplates", "Modifier");
        }
    }
}
