/*
 * Adds a required integer ProfileType column and a nullable Boolean Template column to
 * ef_DeploymentProfile. Down drops both in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class StaggeredDeploymentType : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentProfile", "ProfileType", c => c.Int(nullable: false));
            // Template has no nullable argument, so unlike ProfileType it allows null.
            AddColumn("dbo.ef_DeploymentProfile", "Template", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentProfile", "Template");
            DropColumn("dbo.ef_DeploymentProfile", "ProfileType");
        }
    }
}
