/*
 * Adds a non-nullable Organisation Guid column to the EventInstances table when applied. Rolling
 * back drops the column and any values it held.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _20150302EventInstanceOrganisation : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EventInstances", "Organisation", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventInstances", "Organisation");
        }
    }
}
