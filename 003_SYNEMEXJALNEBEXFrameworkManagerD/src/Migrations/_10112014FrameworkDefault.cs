/*
 * Adds a required Boolean Default flag to FrameworkTemplates on upgrade, and Down drops it along
 * with every flag already stored.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _10112014FrameworkDefault : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.FrameworkTemplates", "Default", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.FrameworkTemplates", "Default");
        }
    }
}
