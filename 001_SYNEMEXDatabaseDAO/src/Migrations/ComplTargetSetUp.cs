/*
 * Declares an Entity Framework migration whose Up and Down steps apply no schema changes.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ComplTargetSetUp : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
