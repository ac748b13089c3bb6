/*
 * Toggles whether InBoxAudits.TimeAcknowledged accepts nulls: Up makes it nullable, and Down makes
 * it required again.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class changeToTimeAcknowledgedColumn : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.InBoxAudits", "TimeAcknowledged", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Needs every row to hold a TimeAcknowledged value before it runs.
            AlterColumn("dbo.InBoxAudits", "TimeAcknowledged", c => c.DateTime(nullable: false));
        }
    }
}
