/*
 * Creates a dbo.ItemTypeAttribute table linking item types to attributes with an Optional flag. It
 * also changes the dbo.ItemVersion key from the composite of ItemId and Id to Id alone, made an
 * identity column. Down undoes both steps.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class attributeRefactor : DbMigration
    {
        public override void Up()
        {
            // The existing key must go first so Id can be altered and then keyed by itself below.
            DropPrimaryKey("dbo.ItemVersion");
            // Deleting either an item type or an attribute removes the link rows that reference
            // it.
            CreateTable(
                "dbo.ItemTypeAttribute",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Optional = c.Boolean(nullable: false),
                        ItemTypeId = c.Short(nullable: false),
                        AttributeId = c.Short(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Attribute", t => t.AttributeId, cascadeDelete: true)
                .ForeignKey("dbo.ItemType", t => t.ItemTypeId, cascadeDelete: true)
                .Index(t => t.ItemTypeId)
                .Index(t => t.AttributeId);
            
            AlterColumn("dbo.ItemVersion", "Id", c => c.Long(nullable: false, identity: true));
            AddPrimaryKey("dbo.ItemVersion", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ItemTypeAttribute", "ItemTypeId", "dbo.ItemType");
            DropForeignKey("dbo.ItemTypeAttribute", "AttributeId", "dbo.Attribute");
            DropIndex("dbo.ItemTypeAttribute", new[] { "AttributeId" });
            DropIndex("dbo.ItemTypeAttribute", new[] { "ItemTypeId" });
            // This restores the composite key over ItemId and Id, with Id no longer an identity
            // column.
            DropPrimaryKey("dbo.ItemVersion");
            AlterColumn("dbo.ItemVersion", "Id", c => c.Long(nullable: false));
            DropTable("dbo.ItemTypeAttribute");
            AddPrimaryKey("dbo.ItemVersion", new[] { "ItemId", "Id" });
        }
    }
}
