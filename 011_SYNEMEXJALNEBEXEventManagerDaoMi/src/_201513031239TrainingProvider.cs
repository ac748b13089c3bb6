/*
 * Adds a required TrainingProvider Guid column to the EventInstances table on upgrade. The
 * downgrade drops that column and its data.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _201513031239TrainingProvider : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EventInstances", "TrainingProvider", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventInstances", "TrainingProvider");
        }
    }
}
