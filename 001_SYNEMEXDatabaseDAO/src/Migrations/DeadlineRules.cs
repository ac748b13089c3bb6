/*
 * Adds a required integer DeadlineAction column to ef_DeploymentAssessmentDeadline; Down drops it
 * again, discarding any values stored there.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class DeadlineRules : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentAssessmentDeadline", "DeadlineAction", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentAssessmentDeadline", "DeadlineAction");
        }
    }
}
