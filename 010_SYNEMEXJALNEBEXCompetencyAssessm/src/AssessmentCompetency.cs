/*
 * Schema migration that creates the AssessmentCompetencies table, with a store-generated Guid key,
 * and adds a non-nullable Framework Guid column to AssessmentTemplates. Down reverses both steps.
 */
namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AssessmentCompetency : DbMigration
    {
        public override void Up()
        {
            // Weight is the only nullable column, so a competency row may have no weight.
            // Framework and Competency are plain Guid values with no foreign keys declared.
            CreateTable(
                "dbo.AssessmentCompetencies",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Framework = c.Guid(nullable: false),
                        Competency = c.Guid(nullable: false),
                        Weight = c.Int(),
                        LastUpdateDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            AddColumn("dbo.AssessmentTemplates", "Framework", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            // The steps run in the reverse of Up's order: the column is dropped first, then the
            // table.
            DropColumn("dbo.AssessmentTemplates", "Framework");
            DropTable("dbo.AssessmentCompetencies");
        }
    }
}
