/*
 * Adds a nullable text CostCode column to the bookings table; Down drops it together with any
 * values stored there.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _20140420AddCostCodeToBooking : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EventBookings", "CostCode", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventBookings", "CostCode");
        }
    }
}
