/*
 * Creates a table of text entries, each recording the providing user's Guid, an optional date and
 * an optional link to an event resource.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _20150414bookingAdditionalInfo : DbMigration
    {
        public override void Up()
        {
            // The Guid key is marked as identity, so the database generates it. EventResourceId is
            // nullable, so an entry may exist without a resource. Cascade delete removes an entry
            // when its resource is deleted.
            CreateTable(
                "dbo.BookingAdditionalInfoes",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Text = c.String(nullable: false),
                        UserProvidingInfo = c.Guid(nullable: false),
                        DateProvided = c.DateTime(),
                        EventResourceId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.EventResources", t => t.EventResourceId, cascadeDelete: true)
                .Index(t => t.EventResourceId);
        }
        
        public override void Down()
        {
            // Down undoes Up in reverse: it drops the foreign key and its index before the table
            // itself.
            DropForeignKey("dbo.BookingAdditionalInfoes", "EventResourceId", "dbo.EventResources");
            DropIndex("dbo.BookingAdditionalInfoes", new[] { "EventResourceId" });
            DropTable("dbo.BookingAdditionalInfoes");
        }
    }
}
