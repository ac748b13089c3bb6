/*
 * Renames User_UserId in dbo.ef_DeadlineExtension to UserId and makes it required. It widens the
 * primary key to Id, DeploymentAssessmentDeadlineId and UserId, and Down goes back to the
 * two-column key.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class deadlineextensionUser : DbMigration
    {
        public override void Up()
        {
            DropIndex("dbo.ef_DeadlineExtension", new[] { "User_UserId" });
            RenameColumn(table: "dbo.ef_DeadlineExtension", name: "User_UserId", newName: "UserId");
            DropPrimaryKey("dbo.ef_DeadlineExtension");
            // The key was dropped just before, so the column can turn non-nullable; a row whose
            // user is null makes this step fail.
            AlterColumn("dbo.ef_DeadlineExtension", "UserId", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_DeadlineExtension", new[] { "Id", "DeploymentAssessmentDeadlineId", "UserId" });
            CreateIndex("dbo.ef_DeadlineExtension", "UserId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_DeadlineExtension", new[] { "UserId" });
            DropPrimaryKey("dbo.ef_DeadlineExtension");
            AlterColumn("dbo.ef_DeadlineExtension", "UserId", c => c.Guid());
            // This is the two-column key that DeadlineExtensionMap.Up leaves in place, so rolling
            // back returns the table to that state.
            AddPrimaryKey("dbo.ef_DeadlineExtension", new[] { "Id", "DeploymentAssessmentDeadlineId" });
            RenameColumn(table: "dbo.ef_DeadlineExtension", name: "UserId", newName: "User_UserId");
            CreateIndex("dbo.ef_DeadlineExtension", "User_UserId");
        }
    }
}
