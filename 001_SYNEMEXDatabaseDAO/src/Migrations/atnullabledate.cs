/*
 * Makes ef_AuthToken.RemovedOn nullable. Down makes it required again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class atnullabledate : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_AuthToken", "RemovedOn", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Reverting needs every row to hold a RemovedOn value, because the column cannot
            // become non-nullable over null data.
            AlterColumn("dbo.ef_AuthToken", "RemovedOn", c => c.DateTime(nullable: false));
        }
    }
}
