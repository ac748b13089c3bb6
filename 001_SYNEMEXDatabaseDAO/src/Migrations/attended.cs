/*
 * Adds an Attended column to ef_EventUser on Up and drops it on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class attended : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so rows already in the table hold null.
            AddColumn("dbo.ef_EventUser", "Attended", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_EventUser", "Attended");
        }
    }
}
