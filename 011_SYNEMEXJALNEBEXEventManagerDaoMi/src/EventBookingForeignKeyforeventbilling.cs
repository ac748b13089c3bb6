/*
 * Links each event billing to its booking by indexing EventBookingId and adding a foreign key to
 * bookings; Down removes both in reverse order.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EventBookingForeignKeyforeventbilling : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.EventBillings", "EventBookingId");
            // With cascadeDelete, deleting a booking also deletes its billings.
            AddForeignKey("dbo.EventBillings", "EventBookingId", "dbo.EventBookings", "Id", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EventBillings", "EventBookingId", "dbo.EventBookings");
            DropIndex("dbo.EventBillings", new[] { "EventBookingId" });
        }
    }
}
