/*
 * Reverses the link between ItemType and ItemTypeOverlayMapping: the foreign key moves from
 * ItemTypeOverlayMapping.ItemTypeId to a new ItemType.OverlayMappingId that points at the
 * mapping's Id.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class swapoverlayrelationship : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.ItemTypeOverlayMapping", "ItemTypeId", "dbo.ItemType");
            DropIndex("dbo.ItemTypeOverlayMapping", new[] { "ItemTypeId" });
            AddColumn("dbo.ItemType", "OverlayMappingId", c => c.Int(nullable: false));
            CreateIndex("dbo.ItemType", "OverlayMappingId");
            AddForeignKey("dbo.ItemType", "OverlayMappingId", "dbo.ItemTypeOverlayMapping", "Id", cascadeDelete: true);
            // Dropped last, after its key and index are gone; no existing link values are copied
            // into OverlayMappingId.
            DropColumn("dbo.ItemTypeOverlayMapping", "ItemTypeId");
        }
        
        public override void Down()
        {
            // Down restores ItemTypeId as a short column, drops the new key, index and column,
            // then rebuilds the old ones.
            AddColumn("dbo.ItemTypeOverlayMapping", "ItemTypeId", c => c.Short(nullable: false));
            DropForeignKey("dbo.ItemType", "OverlayMappingId", "dbo.ItemTypeOverlayMapping");
            DropIndex("dbo.ItemType", new[] { "OverlayMappingId" });
            DropColumn("dbo.ItemType", "OverlayMappingId");
            CreateIndex("dbo.ItemTypeOverlayMapping", "ItemTypeId");
            AddForeignKey("dbo.ItemTypeOverlayMapping", "ItemTypeId", "dbo.ItemType", "Id", cascadeDelete: true);
        }
    }
}
