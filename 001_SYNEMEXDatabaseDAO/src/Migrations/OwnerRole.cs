/*
 * Adds a nullable string OwnerRole column to the ef_Tag table on upgrade and drops it again on
 * downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class OwnerRole : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Tag", "OwnerRole", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Tag", "OwnerRole");
        }
    }
}
