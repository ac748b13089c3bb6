/*
 * Adds two non-nullable Boolean columns, Cancelled and OnRestWeek, to ef_AutomatedReport; Down
 * drops them in the reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class additional_fields_for_hangfire : DbMigration
    {
        public override void Up()
        {
            // Since neither column accepts null, EF gives each a default, so existing rows read
            // false.
            AddColumn("dbo.ef_AutomatedReport", "Cancelled", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_AutomatedReport", "OnRestWeek", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_AutomatedReport", "OnRestWeek");
            DropColumn("dbo.ef_AutomatedReport", "Cancelled");
        }
    }
}
