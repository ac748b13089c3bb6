/*
 * Widens DefaultAge and MaximumAge in ef_DashboardSetting from Byte to Int, and narrows them back
 * to Byte on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class dashboardint : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_DashboardSetting", "DefaultAge", c => c.Int(nullable: false));
            AlterColumn("dbo.ef_DashboardSetting", "MaximumAge", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Narrowing back to Byte fails if any stored age falls outside 0 to 255, for example
            // 300.
            AlterColumn("dbo.ef_DashboardSetting", "MaximumAge", c => c.Byte(nullable: false));
            AlterColumn("dbo.ef_DashboardSetting", "DefaultAge", c => c.Byte(nullable: false));
        }
    }
}
