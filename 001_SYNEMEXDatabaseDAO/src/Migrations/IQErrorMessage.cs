/*
 * Entity Framework migration that adds a nullable ErrorMessage text column to ef_IntegrationQueue
 * and drops it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class IQErrorMessage : DbMigration
    {
        public override void Up()
        {
            // Existing rows get null.
            AddColumn("dbo.ef_IntegrationQueue", "ErrorMessage", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_IntegrationQueue", "ErrorMessage");
        }
    }
}
