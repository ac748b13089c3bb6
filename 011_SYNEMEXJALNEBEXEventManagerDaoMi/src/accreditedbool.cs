/*
 * Adds a required NsareAccredited flag to event instances; Down drops it.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class accreditedbool : DbMigration
    {
        public override void Up()
        {
            // Because the column is non-nullable, every existing row must receive a value when it
            // is added.
            AddColumn("dbo.EventInstances", "NsareAccredited", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventInstances", "NsareAccredited");
        }
    }
}
