/*
 * Adds a required integer RevisionId column to ItemVersion on upgrade and removes it on downgrade.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRevisionId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ItemVersion", "RevisionId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ItemVersion", "RevisionId");
        }
    }
}
