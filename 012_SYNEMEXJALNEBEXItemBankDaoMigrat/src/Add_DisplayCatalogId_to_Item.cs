/*
 * Adds a required integer DisplayCatalog column to dbo.Item; Down drops the column and its values.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_DisplayCatalogId_to_Item : DbMigration
    {
        public override void Up()
        {
            // The column is not nullable, so existing Item rows must receive a value.
            AddColumn("dbo.Item", "DisplayCatalog", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Item", "DisplayCatalog");
        }
    }
}
