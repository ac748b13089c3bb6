/*
 * Adds a required DateTime column LastUpdated to dbo.ef_DeploymentAssessmentSettings on upgrade
 * and drops it on rollback, discarding the dates it held.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddLastUpdated_field : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentAssessmentSettings", "LastUpdated", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentAssessmentSettings", "LastUpdated");
        }
    }
}
