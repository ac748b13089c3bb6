/*
 * Adds a nullable Boolean Disabled column to ef_EventType on Up and removes it on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class etdisabled : DbMigration
    {
        public override void Up()
        {
            // Existing event types start with null in this column.
            AddColumn("dbo.ef_EventType", "Disabled", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_EventType", "Disabled");
        }
    }
}
