/*
 * Adds a required boolean Private column to the ef_Tag table on upgrade, and drops that column
 * again on downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _private : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Tag", "Private", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Tag", "Private");
        }
    }
}
