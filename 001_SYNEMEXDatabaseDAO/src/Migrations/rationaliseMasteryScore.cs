/*
 * Widens the MasteryScore columns on allocated assessments and on templates from single to double
 * precision.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class rationaliseMasteryScore : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.tbl_allocatedAssessments", "MasteryScore", c => c.Double());
            AlterColumn("dbo.tbl_assessmentTemplates", "MasteryScore", c => c.Double());
        }
        
        public override void Down()
        {
            // Narrowing back to Single can round stored scores to about seven significant digits.
            AlterColumn("dbo.tbl_assessmentTemplates", "MasteryScore", c => c.Single());
            AlterColumn("dbo.tbl_allocatedAssessments", "MasteryScore", c => c.Single());
        }
    }
}
