/*
 * Gives dbo.ItemTranslation an optional, indexed SourceId column that references dbo.Item by Id;
 * Down removes the key, the index and then the column.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddSourceIdToItemTranslation : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so existing translations get NULL.
            AddColumn("dbo.ItemTranslation", "SourceId", c => c.Int());
            CreateIndex("dbo.ItemTranslation", "SourceId");
            AddForeignKey("dbo.ItemTranslation", "SourceId", "dbo.Item", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ItemTranslation", "SourceId", "dbo.Item");
            DropIndex("dbo.ItemTranslation", new[] { "SourceId" });
            DropColumn("dbo.ItemTranslation", "SourceId");
        }
    }
}
