/*
 * Shrinks the primary key of dbo.ef_DeploymentAssessmentDeadline from Id plus
 * DeploymentAssessmentSettingsId to Id alone. It repoints the foreign key from
 * dbo.ef_DeadlineExtension at that single column, then drops the settings columns from both
 * tables. Down rebuilds the two-column key and foreign key, but the values held in the dropped
 * columns are not recovered.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DeadlineSettingsremoval : DbMigration
    {
        public override void Up()
        {
            // The foreign key and its index go first, because the foreign key depends on the
            // two-column primary key that is dropped next.
            DropForeignKey("dbo.ef_DeadlineExtension", new[] { "DeploymentAssessmentDeadline_Id", "DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId" }, "dbo.ef_DeploymentAssessmentDeadline");
            DropIndex("dbo.ef_DeadlineExtension", new[] { "DeploymentAssessmentDeadline_Id", "DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId" });
            DropPrimaryKey("dbo.ef_DeploymentAssessmentDeadline");
            AddPrimaryKey("dbo.ef_DeploymentAssessmentDeadline", "Id");
            CreateIndex("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadline_Id");
            // The new foreign key needs Id alone to be the referenced key, so it is added only
            // after the new primary key exists.
            AddForeignKey("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadline_Id", "dbo.ef_DeploymentAssessmentDeadline", "Id");
            // The settings columns are dropped last, once no key, index or foreign key still uses
            // them.
            DropColumn("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId");
            DropColumn("dbo.ef_DeploymentAssessmentDeadline", "DeploymentAssessmentSettingsId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ef_DeploymentAssessmentDeadline", "DeploymentAssessmentSettingsId", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId", c => c.Guid());
            DropForeignKey("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadline_Id", "dbo.ef_DeploymentAssessmentDeadline");
            DropIndex("dbo.ef_DeadlineExtension", new[] { "DeploymentAssessmentDeadline_Id" });
            DropPrimaryKey("dbo.ef_DeploymentAssessmentDeadline");
            AddPrimaryKey("dbo.ef_DeploymentAssessmentDeadline", new[] { "Id", "DeploymentAssessmentSettingsId" });
            CreateIndex("dbo.ef_DeadlineExtension", new[] { "DeploymentAssessmentDeadline_Id", "DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId" });
            AddForeignKey("dbo.ef_DeadlineExtension", new[] { "DeploymentAssessmentDeadline_Id", "DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId" }, "dbo.ef_DeploymentAssessmentDeadline", new[] { "Id", "DeploymentAssessmentSettingsId" });
        }
    }
}
