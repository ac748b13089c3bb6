/*
 * Up and Down are both empty, so applying or reverting this migration changes no schema.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class updatedprivilagesKey : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
