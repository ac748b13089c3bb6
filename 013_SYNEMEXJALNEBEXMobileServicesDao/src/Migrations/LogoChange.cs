/*
 * Adds non-nullable integer width and height columns to dbo.Logoes.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class LogoChange : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Logoes", "width", c => c.Int(nullable: false));
            AddColumn("dbo.Logoes", "height", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Down drops the columns in the reverse of the order in which Up added them.
            DropColumn("dbo.Logoes", "height");
            DropColumn("dbo.Logoes", "width");
        }
    }
}
