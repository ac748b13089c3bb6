/*
 * Replaces the ItemTag table's key with a new identity Id column, and Down restores the composite
 * key on ItemId and Tag.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ItemTagNewKey : DbMigration
    {
        public override void Up()
        {
            DropPrimaryKey("dbo.ItemTag");
            AddColumn("dbo.ItemTag", "Id", c => c.Int(nullable: false, identity: true));
            // Tag can become nullable, unbounded text only because the primary key that held it
            // was dropped first.
            AlterColumn("dbo.ItemTag", "Tag", c => c.String());
            AddPrimaryKey("dbo.ItemTag", "Id");
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.ItemTag");
            AlterColumn("dbo.ItemTag", "Tag", c => c.String(nullable: false, maxLength: 128));
            DropColumn("dbo.ItemTag", "Id");
            AddPrimaryKey("dbo.ItemTag", new[] { "ItemId", "Tag" });
        }
    }
}
