/*
 * Narrows the primary key of ef_DeadlineExtension from Id plus DeploymentAssessmentDeadlineId to
 * Id alone, then drops that column; Down restores both.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DeadlineExtensionSettings : DbMigration
    {
        public override void Up()
        {
            // The old key is dropped first because a column inside a key cannot be dropped.
            DropPrimaryKey("dbo.ef_DeadlineExtension");
            AddPrimaryKey("dbo.ef_DeadlineExtension", "Id");
            DropColumn("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadlineId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ef_DeadlineExtension", "DeploymentAssessmentDeadlineId", c => c.Guid(nullable: false));
            DropPrimaryKey("dbo.ef_DeadlineExtension");
            AddPrimaryKey("dbo.ef_DeadlineExtension", new[] { "Id", "DeploymentAssessmentDeadlineId" });
        }
    }
}
