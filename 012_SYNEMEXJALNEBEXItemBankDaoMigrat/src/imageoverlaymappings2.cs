/*
 * Reverses the direction of the link between item types and mappings. ItemType no longer points at
 * ItemTypeOverlayMapping; instead, each mapping row holds a nullable ItemTypeId that points at
 * ItemType. Up drops the old key and index before the old column. Down rebuilds the old column,
 * index and key after removing the new ones.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class imageoverlaymappings2 : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.ItemType", "ItemTypeOverlayMappingId", "dbo.ItemTypeOverlayMapping");
            DropIndex("dbo.ItemType", new[] { "ItemTypeOverlayMappingId" });
            AddColumn("dbo.ItemTypeOverlayMapping", "ItemTypeId", c => c.Short(nullable: true));
            CreateIndex("dbo.ItemTypeOverlayMapping", "ItemTypeId");
            AddForeignKey("dbo.ItemTypeOverlayMapping", "ItemTypeId", "dbo.ItemType", "Id", cascadeDelete: true);
            // No values are copied between the old and new link columns in either direction.
            DropColumn("dbo.ItemType", "ItemTypeOverlayMappingId");
        }
        
        public override void Down()
        {
            // Nullable, as in the earlier schema, so existing item types need no value and
            // pass the new key.
            AddColumn("dbo.ItemType", "ItemTypeOverlayMappingId", c => c.Int(nullable: true));
            // The key and index must go before the column, since SQL Server will not drop a column
            // that an index or foreign key still uses.
            DropForeignKey("dbo.ItemTypeOverlayMapping", "ItemTypeId", "dbo.ItemType");
            DropIndex("dbo.ItemTypeOverlayMapping", new[] { "ItemTypeId" });
            DropColumn("dbo.ItemTypeOverlayMapping", "ItemTypeId");
            CreateIndex("dbo.ItemType", "ItemTypeOverlayMappingId");
            AddForeignKey("dbo.ItemType", "ItemTypeOverlayMappingId", "dbo.ItemTypeOverlayMapping", "Id", cascadeDelete: true);
        }
    }
}
