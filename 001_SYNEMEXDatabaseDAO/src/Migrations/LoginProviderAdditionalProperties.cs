/*
 * Adds two required Boolean flag columns to ef_LoginProvider. Down drops them in the opposite
 * order from creation.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LoginProviderAdditionalProperties : DbMigration
    {
        public override void Up()
        {
            // Both columns are non-nullable, so rows already in ef_LoginProvider must get a value
            // when each column is added.
            AddColumn("dbo.ef_LoginProvider", "DontUpdateProfileProperties", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_LoginProvider", "DontUseSingleStringNameHandling", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_LoginProvider", "DontUseSingleStringNameHandling");
            DropColumn("dbo.ef_LoginProvider", "DontUpdateProfileProperties");
        }
    }
}
