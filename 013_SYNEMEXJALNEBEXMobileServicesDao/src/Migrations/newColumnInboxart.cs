/*
 * Adds a required integer Part column to dbo.InBoxAudits; Down drops it together with its values.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class newColumnInboxart : DbMigration
    {
        public override void Up()
        {
            // The column is non-nullable, so later inserts must supply Part.
            AddColumn("dbo.InBoxAudits", "Part", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.InBoxAudits", "Part");
        }
    }
}
