/*
 * Makes dbo.Assessments.DateStarted nullable, and Down makes it required again.
 */
namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class dbfasf : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Assessments", "DateStarted", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Making the column NOT NULL again fails if any row holds null in DateStarted at that
            // point.
            AlterColumn("dbo.Assessments", "DateStarted", c => c.DateTime(nullable: false));
        }
    }
}
