/*
 * Adds a UserId Guid column to ef_AllocatedDeploymentAsssessment and drops it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AllocatedAssessmentDeploymentUser : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so rows already present get null.
            AddColumn("dbo.ef_AllocatedDeploymentAsssessment", "UserId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_AllocatedDeploymentAsssessment", "UserId");
        }
    }
}
