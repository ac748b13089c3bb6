/*
 * Makes Item.CurrentVersionId optional and recreates its index and foreign key without cascade
 * delete. Down makes the column required again and restores cascade delete.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class NullableCurrentVersionId : DbMigration
    {
        public override void Up()
        {
            // The key and index come off first because the column cannot be altered while they
            // depend on it.
            DropForeignKey("dbo.Item", "CurrentVersionId", "dbo.ItemVersion");
            DropIndex("dbo.Item", new[] { "CurrentVersionId" });
            AlterColumn("dbo.Item", "CurrentVersionId", c => c.Long());
            CreateIndex("dbo.Item", "CurrentVersionId");
            AddForeignKey("dbo.Item", "CurrentVersionId", "dbo.ItemVersion", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Item", "CurrentVersionId", "dbo.ItemVersion");
            DropIndex("dbo.Item", new[] { "CurrentVersionId" });
            // Fails if any item has a null CurrentVersionId at this point.
            AlterColumn("dbo.Item", "CurrentVersionId", c => c.Long(nullable: false));
            CreateIndex("dbo.Item", "CurrentVersionId");
            AddForeignKey("dbo.Item", "CurrentVersionId", "dbo.ItemVersion", "Id", cascadeDelete: true);
        }
    }
}
