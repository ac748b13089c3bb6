/*
 * Merges ItemVersion's two item references into one: drops the old ItemId column, then renames the
 * nullable Item_Id to ItemId, makes it required, indexes it and keys it to Item. Down splits them
 * apart again.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddInversePropertyAttribute : DbMigration
    {
        public override void Up()
        {
            // The foreign key and both indexes must go before their columns can be dropped,
            // renamed or altered.
            DropForeignKey("dbo.ItemVersion", "Item_Id", "dbo.Item");
            DropIndex("dbo.ItemVersion", new[] { "ItemId" });
            DropIndex("dbo.ItemVersion", new[] { "Item_Id" });
            DropColumn("dbo.ItemVersion", "ItemId");
            RenameColumn(table: "dbo.ItemVersion", name: "Item_Id", newName: "ItemId");
            // Fails if any ItemVersion row still has a null Item_Id at this point.
            AlterColumn("dbo.ItemVersion", "ItemId", c => c.Int(nullable: false));
            CreateIndex("dbo.ItemVersion", "ItemId");
            AddForeignKey("dbo.ItemVersion", "ItemId", "dbo.Item", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ItemVersion", "ItemId", "dbo.Item");
            DropIndex("dbo.ItemVersion", new[] { "ItemId" });
            AlterColumn("dbo.ItemVersion", "ItemId", c => c.Int());
            RenameColumn(table: "dbo.ItemVersion", name: "ItemId", newName: "Item_Id");
            AddColumn("dbo.ItemVersion", "ItemId", c => c.Int(nullable: false));
            CreateIndex("dbo.ItemVersion", "Item_Id");
            CreateIndex("dbo.ItemVersion", "ItemId");
            AddForeignKey("dbo.ItemVersion", "Item_Id", "dbo.Item", "Id");
        }
    }
}
