/*
 * Makes ItemType.OverlayMappingId nullable so an item type may have no overlay mapping; Down makes
 * it required again.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class makeforeignkeynullable : DbMigration
    {
        public override void Up()
        {
            // The key and index must go first since the column can't be altered while they depend
            // on it; both are rebuilt after.
            DropForeignKey("dbo.ItemType", "OverlayMappingId", "dbo.ItemTypeOverlayMapping");
            DropIndex("dbo.ItemType", new[] { "OverlayMappingId" });
            AlterColumn("dbo.ItemType", "OverlayMappingId", c => c.Int());
            CreateIndex("dbo.ItemType", "OverlayMappingId");
            // The new key has no cascade delete, unlike the one it replaces.
            AddForeignKey("dbo.ItemType", "OverlayMappingId", "dbo.ItemTypeOverlayMapping", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ItemType", "OverlayMappingId", "dbo.ItemTypeOverlayMapping");
            DropIndex("dbo.ItemType", new[] { "OverlayMappingId" });
            AlterColumn("dbo.ItemType", "OverlayMappingId", c => c.Int(nullable: false));
            CreateIndex("dbo.ItemType", "OverlayMappingId");
            AddForeignKey("dbo.ItemType", "OverlayMappingId", "dbo.ItemTypeOverlayMapping", "Id", cascadeDelete: true);
        }
    }
}
