/*
 * Adds two optional columns to dbo.ItemLink: an integer ByItemOrder, and a ForLinkTypeId that is
 * indexed and references dbo.LinkType by Id.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ItemLinkTableAddByItemOrderForLinkType : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ItemLink", "ByItemOrder", c => c.Int());
            // A foreign key column must have the same type as the key it references, so Short here
            // is tied to the type of dbo.LinkType.Id.
            AddColumn("dbo.ItemLink", "ForLinkTypeId", c => c.Short());
            CreateIndex("dbo.ItemLink", "ForLinkTypeId");
            AddForeignKey("dbo.ItemLink", "ForLinkTypeId", "dbo.LinkType", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ItemLink", "ForLinkTypeId", "dbo.LinkType");
            DropIndex("dbo.ItemLink", new[] { "ForLinkTypeId" });
            DropColumn("dbo.ItemLink", "ForLinkTypeId");
            DropColumn("dbo.ItemLink", "ByItemOrder");
        }
    }
}
