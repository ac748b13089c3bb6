/*
 * Replaces the two single-column indexes on the ItemTag table with one unique index on Tag then
 * ItemId. Down restores the separate indexes.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddItemTagUniqueIndex : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.ItemTag", new[] { "ItemId" });
            DropIndex("dbo.ItemTag", new[] { "Tag" });
            // Creating the index fails if any Tag and ItemId pair already occurs more than once.
            CreateIndex("dbo.ItemTag", new[] { "Tag", "ItemId" }, unique: true);
        }
        
        public override void Down()
        {
            DropIndex("dbo.ItemTag", new[] { "Tag", "ItemId" });
            CreateIndex("dbo.ItemTag", "Tag");
            CreateIndex("dbo.ItemTag", "ItemId");
        }
    }
}
