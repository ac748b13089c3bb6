/*
 * Adds an optional Primary flag column to the deployment profile table and removes it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PrimaryCourseTemplate : DbMigration
    {
        public override void Up()
        {
            // No nullable argument is given, so the column allows NULL and existing rows need no
            // value.
            AddColumn("dbo.ef_DeploymentProfile", "Primary", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentProfile", "Primary");
        }
    }
}
