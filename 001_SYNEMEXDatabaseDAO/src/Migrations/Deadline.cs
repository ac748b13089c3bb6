/*
 * Adds a required integer AllocatedAssessmentId column to ef_DeploymentAssessmentDeadline; Down
 * drops it again, discarding any values stored there.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Deadline : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentAssessmentDeadline", "AllocatedAssessmentId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentAssessmentDeadline", "AllocatedAssessmentId");
        }
    }
}
