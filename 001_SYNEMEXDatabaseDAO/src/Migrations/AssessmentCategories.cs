/*
 * Entity Framework migration whose Up and Down are both empty, so applying or reverting it changes
 * no schema.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AssessmentCategories : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
