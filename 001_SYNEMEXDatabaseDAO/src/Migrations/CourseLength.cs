/*
 * Lifts the 255-character cap on the course description column, and Down puts the cap back.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CourseLength : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.cour_course", "description", c => c.String());
        }
        
        public override void Down()
        {
            // Rows whose description has grown past 255 characters may stop this step from
            // applying.
            AlterColumn("dbo.cour_course", "description", c => c.String(maxLength: 255));
        }
    }
}
