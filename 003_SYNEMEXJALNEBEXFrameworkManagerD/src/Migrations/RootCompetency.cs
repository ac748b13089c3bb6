/*
 * Gives each framework template a nullable link to a root competency and fills it in from existing
 * rows, and Down removes the key, the index and the column.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RootCompetency : DbMigration
    {
        public override void Up()
        {
            // The column is nullable so that it can be added to a table that already holds rows.
            AddColumn("dbo.FrameworkTemplates", "RootCompetencyGuid", c => c.Guid());
            CreateIndex("dbo.FrameworkTemplates", "RootCompetencyGuid");
            AddForeignKey("dbo.FrameworkTemplates", "RootCompetencyGuid", "dbo.Competencies", "Id");
            // Points each template at the competency whose parentId equals the template's Id;
            // templates with no such competency are left null.
            Sql(@"
UPDATE FT
SET FT.RootCompetencyGuid = C.Id
FROM dbo.FrameworkTemplates as FT
INNER JOIN dbo.Competencies as C ON ft.Id = c.parentId");
        }
        
        public override void Down()
        {
            // The foreign key is dropped first because the column cannot be dropped while the
            // constraint and the index still reference it.
            DropForeignKey("dbo.FrameworkTemplates", "RootCompetencyGuid", "dbo.Competencies");
            DropIndex("dbo.FrameworkTemplates", new[] { "RootCompetencyGuid" });
            DropColumn("dbo.FrameworkTemplates", "RootCompetencyGuid");
        }
    }
}
