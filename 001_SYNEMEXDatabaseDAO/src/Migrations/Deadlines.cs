/*
 * Schema migration that replaces the single Deadline column on ef_DeploymentAssessmentSettings
 * with a separate deadline table and an extension table under it. Up creates
 * ef_DeploymentAssessmentDeadline, which points at settings, and ef_DeadlineExtension, which
 * points at a deadline and optionally at an aspnet_Users row, then drops the old column. Down
 * undoes this, removing constraints before the tables that carry them.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Deadlines : DbMigration
    {
        public override void Up()
        {
            // Key is composite (Id, DeploymentAssessmentDeadlineId), but the foreign key to the
            // deadline table uses the separate nullable pair DeploymentAssessmentDeadline_Id and
            // _DeploymentAssessmentSettingsId, matching that table's composite key;
            // DeploymentAssessmentDeadlineId itself gets no constraint here.
            CreateTable(
                "dbo.ef_DeadlineExtension",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        DeploymentAssessmentDeadlineId = c.Guid(nullable: false),
                        Deadline = c.DateTime(nullable: false),
                        User_UserId = c.Guid(),
                        DeploymentAssessmentDeadline_Id = c.Guid(),
                        DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.DeploymentAssessmentDeadlineId })
                .ForeignKey("dbo.ef_DeploymentAssessmentDeadline", t => new { t.DeploymentAssessmentDeadline_Id, t.DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId })
                .ForeignKey("dbo.aspnet_Users", t => t.User_UserId)
                .Index(t => new { t.DeploymentAssessmentDeadline_Id, t.DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId })
                .Index(t => t.User_UserId);
            
            // Same composite-key pattern one level up: the nullable _Id and
            // _DeploymentAssessmentId pair references the settings table's two-column key.
            CreateTable(
                "dbo.ef_DeploymentAssessmentDeadline",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        DeploymentAssessmentSettingsId = c.Guid(nullable: false),
                        Deadline = c.DateTime(nullable: false),
                        MonitoringVisible = c.Boolean(nullable: false),
                        DeploymentAssessmentSettings_Id = c.Guid(),
                        DeploymentAssessmentSettings_DeploymentAssessmentId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.DeploymentAssessmentSettingsId })
                .ForeignKey("dbo.ef_DeploymentAssessmentSettings", t => new { t.DeploymentAssessmentSettings_Id, t.DeploymentAssessmentSettings_DeploymentAssessmentId })
                .Index(t => new { t.DeploymentAssessmentSettings_Id, t.DeploymentAssessmentSettings_DeploymentAssessmentId });
            
            // Any stored Deadline values are discarded here; none are copied into the new tables.
            DropColumn("dbo.ef_DeploymentAssessmentSettings", "Deadline");
        }
        
        public override void Down()
        {
            // Re-added as nullable, so existing settings rows get no value back.
            AddColumn("dbo.ef_DeploymentAssessmentSettings", "Deadline", c => c.DateTime());
            // Foreign keys go first so neither index nor table drop is blocked by a constraint.
            DropForeignKey("dbo.ef_DeadlineExtension", "User_UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_DeploymentAssessmentDeadline", new[] { "DeploymentAssessmentSettings_Id", "DeploymentAssessmentSettings_DeploymentAssessmentId" }, "dbo.ef_DeploymentAssessmentSettings");
            DropForeignKey("dbo.ef_DeadlineExtension", new[] { "DeploymentAssessmentDeadline_Id", "DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId" }, "dbo.ef_DeploymentAssessmentDeadline");
            DropIndex("dbo.ef_DeploymentAssessmentDeadline", new[] { "DeploymentAssessmentSettings_Id", "DeploymentAssessmentSettings_DeploymentAssessmentId" });
            DropIndex("dbo.ef_DeadlineExtension", new[] { "User_UserId" });
            DropIndex("dbo.ef_DeadlineExtension", new[] { "DeploymentAssessmentDeadline_Id", "DeploymentAssessmentDeadline_DeploymentAssessmentSettingsId" });
            DropTable("dbo.ef_DeploymentAssessmentDeadline");
            DropTable("dbo.ef_DeadlineExtension");
        }
    }
}
