/*
 * Entity Framework migration that adds a nullable IntegratedJson text column to
 * ef_IntegrationQueue, and drops it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ColumnIntegrationJson : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_IntegrationQueue", "IntegratedJson", c => c.String());
        }
        
        public override void Down()
        {
            // Rollback discards any values stored in it.
            DropColumn("dbo.ef_IntegrationQueue", "IntegratedJson");
        }
    }
}
