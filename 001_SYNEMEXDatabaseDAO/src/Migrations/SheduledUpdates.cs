/*
 * Adds scheduling columns to dbo.ef_AssessmentSchedule and a nullable completion flag to
 * dbo.ef_AssessmentScheduleUser; Down removes the same three columns.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SheduledUpdates : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_AssessmentSchedule", "AssessmentTemplateId", c => c.Int(nullable: false));
            AddColumn("dbo.ef_AssessmentSchedule", "ScheduleType", c => c.Int(nullable: false));
            AddColumn("dbo.ef_AssessmentScheduleUser", "Complete", c => c.Boolean());
        }
        
        /// <summary>
        /// Columns are dropped in the reverse order that Up adds them, and any data they hold is
        /// lost.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.ef_AssessmentScheduleUser", "Complete");
            DropColumn("dbo.ef_AssessmentSchedule", "ScheduleType");
            DropColumn("dbo.ef_AssessmentSchedule", "AssessmentTemplateId");
        }
    }
}
