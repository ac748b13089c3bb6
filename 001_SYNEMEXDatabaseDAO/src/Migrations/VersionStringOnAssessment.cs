/*
 * Adds a nullable string Version column to both allocated assessments and assessment templates.
 * The column has no length limit. Down drops both columns.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class VersionStringOnAssessment : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.tbl_allocatedAssessments", "Version", c => c.String());
            AddColumn("dbo.tbl_assessmentTemplates", "Version", c => c.String());
        }

        public override void Down()
        {
            DropColumn("dbo.tbl_assessmentTemplates", "Version");
            DropColumn("dbo.tbl_allocatedAssessments", "Version");
        }
    }
}
