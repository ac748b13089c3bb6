/*
 * Adds a required Boolean Enabled column to EventInstances when applied, and drops it again when
 * the migration is reverted.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _20150306Addenabledtoevent : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EventInstances", "Enabled", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventInstances", "Enabled");
        }
    }
}
