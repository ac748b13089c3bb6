/*
 * Makes ef_Event.EventTypeId optional on Up and required on Down, and rebuilds its index each
 * time.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EventNull : DbMigration
    {
        public override void Up()
        {
            // SQL Server will not alter an indexed column, so the index is dropped first and
            // recreated afterwards.
            DropIndex("dbo.ef_Event", new[] { "EventTypeId" });
            AlterColumn("dbo.ef_Event", "EventTypeId", c => c.Guid());
            CreateIndex("dbo.ef_Event", "EventTypeId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_Event", new[] { "EventTypeId" });
            // This fails while any row still holds a null EventTypeId.
            AlterColumn("dbo.ef_Event", "EventTypeId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_Event", "EventTypeId");
        }
    }
}
