/*
 * Adds a required Cost amount to bookings; Down drops the column and its values.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addedcosttobookingrecord : DbMigration
    {
        public override void Up()
        {
            // Precision 18 with scale 2 allows 16 digits before the point and 2 after, for example
            // 1234.56.
            AddColumn("dbo.EventBookings", "Cost", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventBookings", "Cost");
        }
    }
}
