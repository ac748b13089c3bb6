/*
 * Replaces the TimeAcknowledged column of InBoxAudits with a required CreatedAt column, and Down
 * does the reverse.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PendingChanges : DbMigration
    {
        public override void Up()
        {
            // No Sql step copies TimeAcknowledged into CreatedAt before the drop, so its values
            // are not carried over.
            AddColumn("dbo.InBoxAudits", "CreatedAt", c => c.DateTime(nullable: false));
            DropColumn("dbo.InBoxAudits", "TimeAcknowledged");
        }
        
        public override void Down()
        {
            AddColumn("dbo.InBoxAudits", "TimeAcknowledged", c => c.DateTime(nullable: false));
            DropColumn("dbo.InBoxAudits", "CreatedAt");
        }
    }
}
