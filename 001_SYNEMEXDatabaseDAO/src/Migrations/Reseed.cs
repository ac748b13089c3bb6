/*
 * Migration step whose Up and Down are empty, so applying or reverting it changes no schema.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Reseed : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
