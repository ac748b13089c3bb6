/*
 * Adds an optional integer OwnerId column to dbo.Item, which existing rows hold as NULL; Down
 * drops it along with its data.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Add_OwnerId_to_Item : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Item", "OwnerId", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Item", "OwnerId");
        }
    }
}
