/*
 * Adds nullable EventId and CourseId Guid columns to ef_ActivityUser, and Down drops them.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class updateActivity : DbMigration
    {
        public override void Up()
        {
            // Because the columns are nullable, they need no default, and existing rows get null.
            AddColumn("dbo.ef_ActivityUser", "EventId", c => c.Guid());
            AddColumn("dbo.ef_ActivityUser", "CourseId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_ActivityUser", "CourseId");
            DropColumn("dbo.ef_ActivityUser", "EventId");
        }
    }
}
