/*
 * Adds a required integer AllocatedAssessmentId to ef_FrameworkAllocatedAssessments, the table
 * FrameworkAssessments creates; that migration's Id sorts earlier, so it runs first.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AssessmentAllocatedFramework : DbMigration
    {
        public override void Up()
        {
            // Rows already in the table need a value for this non-nullable column.
            AddColumn("dbo.ef_FrameworkAllocatedAssessments", "AllocatedAssessmentId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_FrameworkAllocatedAssessments", "AllocatedAssessmentId");
        }
    }
}
