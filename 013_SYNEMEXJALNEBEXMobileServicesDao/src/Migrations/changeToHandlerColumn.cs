/*
 * Swaps the Guid HandlerId column of InBoxAudits for a nullable string HandlerType, copying no
 * values in either direction.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class changeToHandlerColumn : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.InBoxAudits", "HandlerType", c => c.String());
            DropColumn("dbo.InBoxAudits", "HandlerId");
        }
        
        public override void Down()
        {
            // Down restores HandlerId as a non-nullable Guid, but not the values it held before.
            AddColumn("dbo.InBoxAudits", "HandlerId", c => c.Guid(nullable: false));
            DropColumn("dbo.InBoxAudits", "HandlerType");
        }
    }
}
