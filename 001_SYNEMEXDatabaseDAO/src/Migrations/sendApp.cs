/*
 * Adds a SendToApp flag to ef_mu_Area on Up and drops it on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class sendApp : DbMigration
    {
        public override void Up()
        {
            // The column is non-nullable, so rows already in the table still need a value for it.
            AddColumn("dbo.ef_mu_Area", "SendToApp", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_Area", "SendToApp");
        }
    }
}
