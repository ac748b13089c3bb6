/*
 * Adds a nullable Guid ResourceId column to allocated assessments, and a required byte Origin plus
 * a nullable Guid MyFormsId to assessment templates. Down drops the same three columns in reverse
 * order.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class AddOriginToAssessmentTemplate : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.tbl_allocatedAssessments", "ResourceId", c => c.Guid());
            // Existing template rows get Origin 0, because the default fills the new non-nullable
            // column.
            AddColumn("dbo.tbl_assessmentTemplates", "Origin", c => c.Byte(nullable: false, defaultValue: 0));
            AddColumn("dbo.tbl_assessmentTemplates", "MyFormsId", c => c.Guid());
        }

        public override void Down()
        {
            DropColumn("dbo.tbl_assessmentTemplates", "MyFormsId");
            DropColumn("dbo.tbl_assessmentTemplates", "Origin");
            DropColumn("dbo.tbl_allocatedAssessments", "ResourceId");
        }
    }
}
