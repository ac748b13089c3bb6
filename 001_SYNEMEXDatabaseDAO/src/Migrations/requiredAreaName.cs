/*
 * Up makes dbo.ef_mu_Area.AreaName required with at most 50 characters; Down relaxes both limits.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class requiredAreaName : DbMigration
    {
        public override void Up()
        {
            // Existing null or over-long AreaName values make this change fail.
            AlterColumn("dbo.ef_mu_Area", "AreaName", c => c.String(nullable: false, maxLength: 50));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ef_mu_Area", "AreaName", c => c.String());
        }
    }
}
