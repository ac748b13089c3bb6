/*
 * Adds a non-nullable GUID CorrelationId and a non-nullable short CorrelationOrder to ef_APILog;
 * Down drops them in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AlterAPILog3 : DbMigration
    {
        public override void Up()
        {
            // Both columns reject nulls, so existing rows must get a value.
            AddColumn("dbo.ef_APILog", "CorrelationId", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_APILog", "CorrelationOrder", c => c.Short(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_APILog", "CorrelationOrder");
            DropColumn("dbo.ef_APILog", "CorrelationId");
        }
    }
}
