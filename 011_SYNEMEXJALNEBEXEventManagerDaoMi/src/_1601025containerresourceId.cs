/*
 * Adds a required ContainerResourceId Guid column to the EventResources table when the migration
 * is applied, and removes it again when the migration is rolled back.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _1601025containerresourceId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EventResources", "ContainerResourceId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventResources", "ContainerResourceId");
        }
    }
}
