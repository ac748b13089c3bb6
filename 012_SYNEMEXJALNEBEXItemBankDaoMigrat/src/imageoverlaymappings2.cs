namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class imageoverlaymappings2 : DbMigration
    {
        public override void Up()
        {
            // The link is reversed: the key and index on ItemType must be dropped before its
            // column can go.
            DropForeignKey("dbo.ItemType", "ItemTypeOverlayMappingId", "dbo.ItemTypeOverlayMapping");
            DropIndex("dbo.ItemType", new[] { "ItemTypeOverlayMappingId" });
            AddColumn("dbo.ItemTypeOverlayMapping", "ItemTypeId", c => c.Short(nullable: true));
            CreateIndex("dbo.ItemTypeOverlayMapping", "ItemTypeId");
            AddForeignKey("dbo.ItemTypeOverlayMapping", "ItemTypeId", "dbo.ItemType", "Id", cascadeDelete: true);
            DropColumn("dbo.ItemType", "ItemTypeOverlayMappingId");
        }
        
        public override void Down()
        {
            // Non-nullable with no default, so this fails on a non-empty ItemType table; existing
            // item types would also fail the new key.
            AddColumn("dbo.ItemType", "ItemTypeOverlayMappingId", c => c.Int(nullable: false));
            DropForeignKey("dbo.ItemTypeOverlayMapping", "ItemTypeId", "dbo.ItemType");
            DropIndex("dbo.ItemTypeOverlayMapping", new[] { "ItemTypeId" });
            DropColumn("dbo.ItemTypeOverlayMapping", "ItemTypeId");
            CreateIndex("dbo.ItemType", "ItemTypeOverlayMappingId");
            AddForeignKey("dbo.ItemType", "ItemTypeOverlayMappingId", "dbo.ItemTypeOverlayMapping", "Id", cascadeDelete: true);
        }
    }
}
