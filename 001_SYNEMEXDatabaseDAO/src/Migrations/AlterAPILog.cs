/*
 * Entity Framework migration for the ef_APILog table: Up caps four string columns at fixed
 * lengths, turns RequestTime into a DateTimeOffset and drops three text columns, and Down undoes
 * these steps in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AlterAPILog : DbMigration
    {
        public override void Up()
        {
            // Existing values must fit the new limits; for example, a 120-character DeviceToken
            // row would need shortening before the 100-character cap applies.
            AlterColumn("dbo.ef_APILog", "Controller", c => c.String(maxLength: 255));
            AlterColumn("dbo.ef_APILog", "Authorization", c => c.String(maxLength: 100));
            AlterColumn("dbo.ef_APILog", "DeviceToken", c => c.String(maxLength: 100));
            AlterColumn("dbo.ef_APILog", "DeveloperKey", c => c.String(maxLength: 100));
            AlterColumn("dbo.ef_APILog", "RequestTime", c => c.DateTimeOffset(nullable: false, precision: 7));
            // Dropping these columns discards their data, and Down re-adds them empty.
            DropColumn("dbo.ef_APILog", "RequestBody");
            DropColumn("dbo.ef_APILog", "RequestException");
            DropColumn("dbo.ef_APILog", "ResponseBody");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ef_APILog", "ResponseBody", c => c.String());
            AddColumn("dbo.ef_APILog", "RequestException", c => c.String());
            AddColumn("dbo.ef_APILog", "RequestBody", c => c.String());
            // Converting back to DateTime loses each stored offset.
            AlterColumn("dbo.ef_APILog", "RequestTime", c => c.DateTime(nullable: false));
            // DeveloperKey reverts to 50 characters, not unbounded like the other strings.
            AlterColumn("dbo.ef_APILog", "DeveloperKey", c => c.String(maxLength: 50));
            AlterColumn("dbo.ef_APILog", "DeviceToken", c => c.String());
            AlterColumn("dbo.ef_APILog", "Authorization", c => c.String());
            AlterColumn("dbo.ef_APILog", "Controller", c => c.String());
        }
    }
}
