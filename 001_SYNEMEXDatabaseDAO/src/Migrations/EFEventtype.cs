/*
 * Creates the ef_EventType lookup table and links ef_Event to it through a new EventTypeId column
 * with an index and foreign key; Down undoes each step in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EFEventtype : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_EventType",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // The column is a nullable Guid, so existing ef_Event rows stay valid without an event
            // type.
            AddColumn("dbo.ef_Event", "EventTypeId", c => c.Guid());
            CreateIndex("dbo.ef_Event", "EventTypeId");
            AddForeignKey("dbo.ef_Event", "EventTypeId", "dbo.ef_EventType", "Id");
        }
        
        public override void Down()
        {
            // The foreign key must go before its index, column and referenced table can be
            // dropped.
            DropForeignKey("dbo.ef_Event", "EventTypeId", "dbo.ef_EventType");
            DropIndex("dbo.ef_Event", new[] { "EventTypeId" });
            DropColumn("dbo.ef_Event", "EventTypeId");
            DropTable("dbo.ef_EventType");
        }
    }
}
