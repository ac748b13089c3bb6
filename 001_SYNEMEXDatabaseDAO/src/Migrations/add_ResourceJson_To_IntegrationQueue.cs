/*
 * Adds a string column ResourceJson to dbo.ef_IntegrationQueue in Up and drops it in Down, so each
 * step undoes the other.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_ResourceJson_To_IntegrationQueue : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_IntegrationQueue", "ResourceJson", c => c.String());
        }
        
        public override void Down()
        {
            // Rolling back deletes the column together with any data already written to it in
            // queue rows.
            DropColumn("dbo.ef_IntegrationQueue", "ResourceJson");
        }
    }
}
