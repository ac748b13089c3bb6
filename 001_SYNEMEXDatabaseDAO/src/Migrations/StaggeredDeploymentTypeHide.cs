/*
 * Replaces the nullable Template column on ef_DeploymentProfile with a nullable Hide column. Down
 * restores Template and removes Hide.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class StaggeredDeploymentTypeHide : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentProfile", "Hide", c => c.Boolean());
            // Dropping Template discards its stored values, so Down recreates the column empty
            // rather than restoring its data.
            DropColumn("dbo.ef_DeploymentProfile", "Template");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ef_DeploymentProfile", "Template", c => c.Boolean());
            DropColumn("dbo.ef_DeploymentProfile", "Hide");
        }
    }
}
