/*
 * Adds a required Boolean Archived column to the AttributeOption table on upgrade and drops it
 * again on downgrade.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddArchivedOption : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AttributeOption", "Archived", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.AttributeOption", "Archived");
        }
    }
}
