/*
 * Up removes the MinTarget and MaxTarget columns from FrameworkTemplates. Down adds them back as
 * non-nullable ints, but their old values are not restored.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Frameworkjhbk165 : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.FrameworkTemplates", "MinTarget");
            DropColumn("dbo.FrameworkTemplates", "MaxTarget");
        }
        
        public override void Down()
        {
            AddColumn("dbo.FrameworkTemplates", "MaxTarget", c => c.Int(nullable: false));
            AddColumn("dbo.FrameworkTemplates", "MinTarget", c => c.Int(nullable: false));
        }
    }
}
