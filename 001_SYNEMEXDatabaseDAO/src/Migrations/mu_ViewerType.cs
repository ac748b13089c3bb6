/*
 * Adds a required int NoteType column to ef_mu_Notes on Up; Down drops it along with whatever it
 * held.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class mu_ViewerType : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_Notes", "NoteType", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_Notes", "NoteType");
        }
    }
}
