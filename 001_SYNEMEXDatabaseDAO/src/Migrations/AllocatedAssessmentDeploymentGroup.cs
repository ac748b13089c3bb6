/*
 * Adds a GroupId Guid column to ef_AllocatedDeploymentAsssessment and drops it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AllocatedAssessmentDeploymentGroup : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so existing rows get null.
            AddColumn("dbo.ef_AllocatedDeploymentAsssessment", "GroupId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_AllocatedDeploymentAsssessment", "GroupId");
        }
    }
}
