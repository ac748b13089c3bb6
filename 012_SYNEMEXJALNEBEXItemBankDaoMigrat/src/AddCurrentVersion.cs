/*
 * Lets each item point at its current version. It adds Item.CurrentVersionId, fills it with the
 * item's highest ItemVersion Id and keys it to ItemVersion with cascade delete. It also adds a
 * nullable Item_Id column on ItemVersion with its own foreign key. Down reverses every step and
 * restores the ItemId key dropped at the start.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddCurrentVersion : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.ItemVersion", "ItemId", "dbo.Item");
            // Non-nullable with no default, so existing items get zero until set below from their
            // latest version.
            AddColumn("dbo.Item", "CurrentVersionId", c => c.Long(nullable: false));
            AddColumn("dbo.ItemVersion", "Item_Id", c => c.Int());
            CreateIndex("dbo.Item", "CurrentVersionId");
            CreateIndex("dbo.ItemVersion", "Item_Id");
            // For an item whose versions have Ids 4, 9 and 12, the subquery yields MaxId 12, which
            // becomes its CurrentVersionId.
            Sql("UPDATE i SET CurrentVersionId = v.MaxId FROM dbo.Item i INNER JOIN (SELECT ItemId, MAX(Id) AS MaxId FROM dbo.ItemVersion GROUP BY ItemId) v ON v.ItemId = i.Id");
            // Added only after the backfill above has written version Ids into the new column.
            AddForeignKey("dbo.Item", "CurrentVersionId", "dbo.ItemVersion", "Id", cascadeDelete: true);
            AddForeignKey("dbo.ItemVersion", "Item_Id", "dbo.Item", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ItemVersion", "Item_Id", "dbo.Item");
            DropForeignKey("dbo.Item", "CurrentVersionId", "dbo.ItemVersion");
            DropIndex("dbo.ItemVersion", new[] { "Item_Id" });
            DropIndex("dbo.Item", new[] { "CurrentVersionId" });
            DropColumn("dbo.ItemVersion", "Item_Id");
            DropColumn("dbo.Item", "CurrentVersionId");
            AddForeignKey("dbo.ItemVersion", "ItemId", "dbo.Item", "Id", cascadeDelete: true);
        }
    }
}
