/*
 * Adds a required Venue Guid column to EventInstances on upgrade, and drops it along with its
 * stored values on downgrade.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _20141303205AddVenue : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EventInstances", "Venue", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventInstances", "Venue");
        }
    }
}
