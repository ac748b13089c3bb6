/*
 * Adds a nullable Reference string column with no length limit to dbo.ef_DeploymentProfile in Up,
 * and drops it with its values in Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class referenceDP : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentProfile", "Reference", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentProfile", "Reference");
        }
    }
}
