/*
 * Adds a TimeZone text column to ef_Event on Up and drops it on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class timezone : DbMigration
    {
        public override void Up()
        {
            // No nullable setting is given, so the column is nullable and existing events hold
            // null.
            AddColumn("dbo.ef_Event", "TimeZone", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Event", "TimeZone");
        }
    }
}
