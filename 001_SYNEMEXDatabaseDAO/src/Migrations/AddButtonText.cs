/*
 * Adds a nullable, unbounded text column ButtonText to the dbo.ef_LoginProvider table on upgrade
 * and drops it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddButtonText : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_LoginProvider", "ButtonText", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_LoginProvider", "ButtonText");
        }
    }
}
