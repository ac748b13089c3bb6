/*
 * Renames dbo.Item's DisplayCatalog column to DisplayCatalogId, and Down renames it back; a rename
 * keeps the column's values, which a drop and add would not.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Make_DisplayCatalogId_Rename_as_DisplayCatalog : DbMigration
    {
        public override void Up()
        {
            RenameColumn("dbo.Item", "DisplayCatalog", "DisplayCatalogId");
        }
        
        public override void Down()
        {
            RenameColumn("dbo.Item", "DisplayCatalogId", "DisplayCatalog");
        }
    }
}
