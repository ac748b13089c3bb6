/*
 * Drops the index on Item.Name, and Down recreates it as a single-column index on that column.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class removedescriptor : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.Item", new[] { "Name" });
        }
        
        public override void Down()
        {
            CreateIndex("dbo.Item", "Name");
        }
    }
}
