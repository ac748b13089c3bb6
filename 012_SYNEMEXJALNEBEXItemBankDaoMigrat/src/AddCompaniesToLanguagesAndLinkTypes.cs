/*
 * Adds a nullable integer CompanyId column to dbo.Item, dbo.Language and dbo.LinkType, and Down
 * removes the three columns in reverse order.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddCompaniesToLanguagesAndLinkTypes : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so rows already present simply get NULL.
            AddColumn("dbo.Item", "CompanyId", c => c.Int());
            AddColumn("dbo.Language", "CompanyId", c => c.Int());
            AddColumn("dbo.LinkType", "CompanyId", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.LinkType", "CompanyId");
            DropColumn("dbo.Language", "CompanyId");
            DropColumn("dbo.Item", "CompanyId");
        }
    }
}
