/*
 * Creates the EventResources table and links each row to an event instance through a foreign key.
 * Up builds the table, its primary key, the constraint and the index in one chain. Down takes them
 * apart in the reverse order.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _16032015EventResource : DbMigration
    {
        public override void Up()
        {
            // Only EventInstanceId gets a foreign key and an index. The session, resource and
            // AddedBy ids are stored as plain Guids with no constraint.
            CreateTable(
                "dbo.EventResources",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        EventInstanceId = c.Guid(nullable: false),
                        EventSessionId = c.Guid(nullable: false),
                        ResourceId = c.Guid(nullable: false),
                        Quantity = c.Int(nullable: false),
                        ProcessTime = c.DateTime(nullable: false),
                        AddedBy = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.EventInstances", t => t.EventInstanceId)
                .Index(t => t.EventInstanceId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EventResources", "EventInstanceId", "dbo.EventInstances");
            DropIndex("dbo.EventResources", new[] { "EventInstanceId" });
            DropTable("dbo.EventResources");
        }
    }
}
