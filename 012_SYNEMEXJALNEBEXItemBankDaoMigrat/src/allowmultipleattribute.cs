/*
 * Adds a required AllowMultiple flag to ItemTypeAttribute; Down drops it.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class allowmultipleattribute : DbMigration
    {
        public override void Up()
        {
            // The false default fills existing rows, so the non-null column can be added.
            AddColumn("dbo.ItemTypeAttribute", "AllowMultiple", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ItemTypeAttribute", "AllowMultiple");
        }
    }
}
