/*
 * Adds Description and Url columns to the event table, and Down drops them in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class _10221eventsIRO : DbMigration
    {
        public override void Up()
        {
            // Description is capped at 400 characters, while Url is given no length limit.
            AddColumn("dbo.ef_Event", "Description", c => c.String(maxLength: 400));
            AddColumn("dbo.ef_Event", "Url", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Event", "Url");
            DropColumn("dbo.ef_Event", "Description");
        }
    }
}
