/*
 * Adds a nullable integer RemoveAction column to ef_DeploymentGroup and removes it on downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class removealStatus : DbMigration
    {
        public override void Up()
        {
            // No default is given, so existing rows get NULL.
            AddColumn("dbo.ef_DeploymentGroup", "RemoveAction", c => c.Int());
        }
        
        public override void Down()
        {
            // Dropping the column loses any stored values.
            DropColumn("dbo.ef_DeploymentGroup", "RemoveAction");
        }
    }
}
