/*
 * Adds nullable Name and Description string columns to ef_ActivityUser. Down drops them in the
 * reverse of the order Up added them.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class activitMetaData : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_ActivityUser", "Name", c => c.String());
            AddColumn("dbo.ef_ActivityUser", "Description", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_ActivityUser", "Description");
            DropColumn("dbo.ef_ActivityUser", "Name");
        }
    }
}
