/*
 * Adds a required integer PreviousStatus column to ef_DeploymentProfile, and Down drops the column
 * again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class PreviousStatus : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentProfile", "PreviousStatus", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentProfile", "PreviousStatus");
        }
    }
}
