/*
 * Adds a required integer Type column to dbo.AssessmentTemplates, and Down drops it again.
 */
namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TemplateType : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AssessmentTemplates", "Type", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Any stored Type values are lost when the column is dropped.
            DropColumn("dbo.AssessmentTemplates", "Type");
        }
    }
}
