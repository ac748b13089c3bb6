/*
 * Adds three optional text columns to Devices for device type, make and model; Down drops them in
 * reverse order.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDeviceTypeMakeModel : DbMigration
    {
        public override void Up()
        {
            // These columns are nullable with no length limit, so existing device rows need no
            // values.
            AddColumn("dbo.Devices", "DeviceType", c => c.String());
            AddColumn("dbo.Devices", "DeviceMake", c => c.String());
            AddColumn("dbo.Devices", "DeviceModel", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Devices", "DeviceModel");
            DropColumn("dbo.Devices", "DeviceMake");
            DropColumn("dbo.Devices", "DeviceType");
        }
    }
}
