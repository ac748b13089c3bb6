/*
 * Up and Down are empty, so applying or reverting this migration alters no tables or columns.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class IncreaseMultiPartPKInteractions : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
