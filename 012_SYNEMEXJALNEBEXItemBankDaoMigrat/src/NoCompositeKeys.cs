/*
 * Gives ItemAttribute and ItemFramework each an identity Id primary key in place of their
 * composite keys, which Down rebuilds.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class NoCompositeKeys : DbMigration
    {
        public override void Up()
        {
            DropPrimaryKey("dbo.ItemAttribute");
            DropPrimaryKey("dbo.ItemFramework");
            // Adding an identity column numbers the existing rows, so the new Id is unique before
            // AddPrimaryKey runs.
            AddColumn("dbo.ItemAttribute", "Id", c => c.Int(nullable: false, identity: true));
            AddColumn("dbo.ItemFramework", "Id", c => c.Int(nullable: false, identity: true));
            AddPrimaryKey("dbo.ItemAttribute", "Id");
            AddPrimaryKey("dbo.ItemFramework", "Id");
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.ItemFramework");
            DropPrimaryKey("dbo.ItemAttribute");
            DropColumn("dbo.ItemFramework", "Id");
            DropColumn("dbo.ItemAttribute", "Id");
            // This fails if rows have come to share these column values while Id was the key.
            AddPrimaryKey("dbo.ItemFramework", new[] { "ItemId", "FrameworkId", "CompetencyId" });
            AddPrimaryKey("dbo.ItemAttribute", new[] { "ItemId", "AttributeId" });
        }
    }
}
