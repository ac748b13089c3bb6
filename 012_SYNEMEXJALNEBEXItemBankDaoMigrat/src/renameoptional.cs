/*
 * Replaces the Optional flag on dbo.ItemTypeAttribute with a non-nullable Required flag, and Down
 * swaps them back.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class renameoptional : DbMigration
    {
        public override void Up()
        {
            // Existing rows get the new column's default value, since nothing here copies Optional
            // into it.
            AddColumn("dbo.ItemTypeAttribute", "Required", c => c.Boolean(nullable: false));
            DropColumn("dbo.ItemTypeAttribute", "Optional");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ItemTypeAttribute", "Optional", c => c.Boolean(nullable: false));
            DropColumn("dbo.ItemTypeAttribute", "Required");
        }
    }
}
