/*
 * Adds indexes and foreign keys for columns that already exist, tying the criteria, target and
 * threshold tables to Competencies, Competencies to FrameworkTemplates, and FrameworkTemplates to
 * itself. Down reverses Up step by step.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddingForeignKeyRelationships : DbMigration
    {
        public override void Up()
        {
            // Each foreign key column gets its own index before the constraints are added.
            // Competencies.ParentId is indexed here but gets no foreign key.
            CreateIndex("dbo.AssessmentCriterias", "CompetencyId");
            CreateIndex("dbo.Competencies", "Framework");
            CreateIndex("dbo.Competencies", "ParentId");
            CreateIndex("dbo.FrameworkTemplates", "OriginalFramework");
            CreateIndex("dbo.TargetCriterias", "CompetencyId");
            CreateIndex("dbo.Thresholds", "CompetencyId");
            // With cascade delete, deleting a FrameworkTemplate deletes its Competencies, and each
            // of those deletes its AssessmentCriterias, TargetCriterias and Thresholds.
            AddForeignKey("dbo.AssessmentCriterias", "CompetencyId", "dbo.Competencies", "Id", cascadeDelete: true);
            AddForeignKey("dbo.Competencies", "Framework", "dbo.FrameworkTemplates", "Id", cascadeDelete: true);
            // This self-reference has no cascadeDelete, so deleting a template that another
            // template still names as OriginalFramework fails.
            AddForeignKey("dbo.FrameworkTemplates", "OriginalFramework", "dbo.FrameworkTemplates", "Id");
            AddForeignKey("dbo.TargetCriterias", "CompetencyId", "dbo.Competencies", "Id", cascadeDelete: true);
            AddForeignKey("dbo.Thresholds", "CompetencyId", "dbo.Competencies", "Id", cascadeDelete: true);
        }
        
        public override void Down()
        {
            // Constraints are dropped before the indexes, in the reverse of the order Up added
            // them.
            DropForeignKey("dbo.Thresholds", "CompetencyId", "dbo.Competencies");
            DropForeignKey("dbo.TargetCriterias", "CompetencyId", "dbo.Competencies");
            DropForeignKey("dbo.FrameworkTemplates", "OriginalFramework", "dbo.FrameworkTemplates");
            DropForeignKey("dbo.Competencies", "Framework", "dbo.FrameworkTemplates");
            DropForeignKey("dbo.AssessmentCriterias", "CompetencyId", "dbo.Competencies");
            DropIndex("dbo.Thresholds", new[] { "CompetencyId" });
            DropIndex("dbo.TargetCriterias", new[] { "CompetencyId" });
            DropIndex("dbo.FrameworkTemplates", new[] { "OriginalFramework" });
            DropIndex("dbo.Competencies", new[] { "ParentId" });
            DropIndex("dbo.Competencies", new[] { "Framework" });
            DropIndex("dbo.AssessmentCriterias", new[] { "CompetencyId" });
        }
    }
}
