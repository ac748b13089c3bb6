/*
 * Moves device identity out of OAuthTokens into a new Devices table keyed by user and device. Up
 * builds the table, copies token data into it and rekeys OAuthTokens onto it. Down undoes the
 * schema steps in the reverse order.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDeviceTable : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.Devices",
                c => new
                    {
                        UserId = c.String(nullable: false, maxLength: 128),
                        DeviceId = c.String(nullable: false, maxLength: 128),
                        DeviceName = c.String(),
                        AppVersion = c.String(),
                        OSVersion = c.String(),
                        LastModified = c.DateTime(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => new { t.UserId, t.DeviceId });
            
            // These three columns must exist before the Sql steps below read or write them.
            AddColumn("dbo.OAuthTokens", "DeviceId", c => c.String(nullable: false, maxLength: 128));
            AddColumn("dbo.OAuthTokens", "LastModified", c => c.DateTime(nullable: false));
            AddColumn("dbo.OAuthTokens", "CreatedOn", c => c.DateTime(nullable: false));
            Sql("UPDATE dbo.OAuthTokens SET DeviceId = DeviceToken");
            // Each token row yields one device, with CreatedDate used for both timestamps; a
            // repeated (UserId, DeviceId) pair would break the Devices primary key.
            Sql("INSERT INTO dbo.Devices (UserId, DeviceId, LastModified, CreatedOn) SELECT UserId, DeviceId, CreatedDate, CreatedDate FROM dbo.OAuthTokens");
            DropPrimaryKey("dbo.OAuthTokens");
            AddPrimaryKey("dbo.OAuthTokens", new[] { "UserId", "DeviceId" });
            CreateIndex("dbo.OAuthTokens", new[] { "UserId", "DeviceId" });
            // Added only after the INSERT, so every existing token already has a matching device
            // row.
            AddForeignKey("dbo.OAuthTokens", new[] { "UserId", "DeviceId" }, "dbo.Devices", new[] { "UserId", "DeviceId" }, cascadeDelete: false);
            // The old columns are dropped last, after their values have been copied.
            DropColumn("dbo.OAuthTokens", "DeviceToken");
            DropColumn("dbo.OAuthTokens", "CreatedDate");
        }
        
        public override void Down()
        {
            // Only the schema is restored; no Sql step copies DeviceId or CreatedOn back into the
            // re-added columns.
            AddColumn("dbo.OAuthTokens", "CreatedDate", c => c.DateTime(nullable: false));
            AddColumn("dbo.OAuthTokens", "DeviceToken", c => c.String(nullable: false, maxLength: 128));
            // The foreign key and index are removed before the primary key is replaced, and
            // Devices is dropped only once nothing references it.
            DropForeignKey("dbo.OAuthTokens", new[] { "UserId", "DeviceId" }, "dbo.Devices");
            DropIndex("dbo.OAuthTokens", new[] { "UserId", "DeviceId" });
            DropPrimaryKey("dbo.OAuthTokens");
            AddPrimaryKey("dbo.OAuthTokens", new[] { "UserId", "DeviceToken" });
            DropColumn("dbo.OAuthTokens", "CreatedOn");
            DropColumn("dbo.OAuthTokens", "LastModified");
            DropColumn("dbo.OAuthTokens", "DeviceId");
            DropTable("dbo.Devices");
        }
    }
}
