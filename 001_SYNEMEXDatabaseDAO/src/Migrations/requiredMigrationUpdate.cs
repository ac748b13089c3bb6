/*
 * Up and Down change no schema, so applying or reverting only updates Entity Framework's migration
 * history.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class requiredMigrationUpdate : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
