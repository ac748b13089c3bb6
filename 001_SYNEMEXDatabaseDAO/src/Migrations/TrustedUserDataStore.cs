/*
 * Adds a required Boolean TrustedUserDataStore column to ef_LoginProvider; Down drops it again,
 * discarding any stored flags.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TrustedUserDataStore : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_LoginProvider", "TrustedUserDataStore", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_LoginProvider", "TrustedUserDataStore");
        }
    }
}
