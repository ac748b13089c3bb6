/*
 * Adds a nullable integer TriggerDayRelease column to ef_DeploymentAssessmentSettings and a
 * nullable string AdminEmail column to ef_DeploymentProfile. Down drops them in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class torbeVo : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentAssessmentSettings", "TriggerDayRelease", c => c.Int());
            // String() without maxLength gives an unbounded column.
            AddColumn("dbo.ef_DeploymentProfile", "AdminEmail", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentProfile", "AdminEmail");
            DropColumn("dbo.ef_DeploymentAssessmentSettings", "TriggerDayRelease");
        }
    }
}
