/*
 * Adds two mapping tables and links item types to the first one. ItemTypeOverlayMapping holds the
 * Show and IsReady flags. Each AttributeOverlayMapping row points to an attribute and, optionally,
 * to an ItemTypeOverlayMapping. ItemType gains a nullable key to ItemTypeOverlayMapping. Down
 * drops the foreign keys first, then the indexes, then the column and tables, because a table
 * cannot be dropped while a foreign key still references it.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class imageoverlaymappings : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ItemTypeOverlayMapping",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Show = c.Boolean(nullable: false),
                        IsReady = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Deleting an attribute also deletes its mapping rows through the cascade. This
            // foreign key has no cascade, so deleting an ItemTypeOverlayMapping row that still has
            // attribute mappings is refused.
            CreateTable(
                "dbo.AttributeOverlayMapping",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ItemTypeOverlayMappingId = c.Int(),
                        AttributeId = c.Short(nullable: true),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Attribute", t => t.AttributeId, cascadeDelete: true)
                .ForeignKey("dbo.ItemTypeOverlayMapping", t => t.ItemTypeOverlayMappingId)
                .Index(t => t.ItemTypeOverlayMappingId)
                .Index(t => t.AttributeId);
            
            // The column is nullable, so existing item types need no value when it is added.
            AddColumn("dbo.ItemType", "ItemTypeOverlayMappingId", c => c.Int(nullable: true));
            CreateIndex("dbo.ItemType", "ItemTypeOverlayMappingId");
            // With cascade on, deleting a mapping row also deletes every item type that points to
            // it.
            AddForeignKey("dbo.ItemType", "ItemTypeOverlayMappingId", "dbo.ItemTypeOverlayMapping", "Id", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ItemType", "ItemTypeOverlayMappingId", "dbo.ItemTypeOverlayMapping");
            DropForeignKey("dbo.AttributeOverlayMapping", "ItemTypeOverlayMappingId", "dbo.ItemTypeOverlayMapping");
            DropForeignKey("dbo.AttributeOverlayMapping", "AttributeId", "dbo.Attribute");
            DropIndex("dbo.AttributeOverlayMapping", new[] { "AttributeId" });
            DropIndex("dbo.AttributeOverlayMapping", new[] { "ItemTypeOverlayMappingId" });
            DropIndex("dbo.ItemType", new[] { "ItemTypeOverlayMappingId" });
            DropColumn("dbo.ItemType", "ItemTypeOverlayMappingId");
            // AttributeOverlayMapping is dropped first because it references
            // ItemTypeOverlayMapping.
            DropTable("dbo.AttributeOverlayMapping");
            DropTable("dbo.ItemTypeOverlayMapping");
        }
    }
}
