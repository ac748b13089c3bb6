/*
 * Up creates the ef_EventUser table linked to ef_Event. Down removes the foreign key, then the
 * index, then the table, which is the reverse of how Up built them.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class eventuserLink : DbMigration
    {
        public override void Up()
        {
            // The primary key is the pair Id and EventId, so one Id can repeat across events. Id
            // is not identity, so the database does not generate it. With cascadeDelete, deleting
            // an event also deletes its rows here.
            CreateTable(
                "dbo.ef_EventUser",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        EventId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        Going = c.Boolean(nullable: false),
                        TimeStamp = c.DateTime(nullable: false, precision: 0),
                    })
                .PrimaryKey(t => new { t.Id, t.EventId })
                .ForeignKey("dbo.ef_Event", t => t.EventId, cascadeDelete: true)
                .Index(t => t.EventId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_EventUser", "EventId", "dbo.ef_Event");
            DropIndex("dbo.ef_EventUser", new[] { "EventId" });
            DropTable("dbo.ef_EventUser");
        }
    }
}
