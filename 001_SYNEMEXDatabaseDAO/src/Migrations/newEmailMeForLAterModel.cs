/*
 * Entity Framework migration whose Up creates a GUID-keyed table for email-me-for-later responses
 * and removes five columns from the email invite response table. Down re-adds those columns and
 * drops the new table, which restores the schema but not the dropped data.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class newEmailMeForLAterModel : DbMigration
    {
        public override void Up()
        {
            // With identity set on a GUID key, the database generates each row's Id on insert, not
            // the caller.
            CreateTable(
                "dbo.ef_EmailMeForLaterResponse",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        EmailInviteId = c.Guid(nullable: false),
                        CompletedTasks = c.Int(nullable: false),
                        PreviousSessionSelections = c.String(),
                        SelectedsessionIds = c.String(),
                        Lastpage = c.DateTime(),
                        ParticipantResponseId = c.Guid(),
                        CloneId = c.Int(nullable: false),
                        StillNotParticipated = c.Boolean(nullable: false),
                        ResponseCreatedOn = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Dropping these columns discards their stored values, and Down cannot bring them
            // back.
            DropColumn("dbo.ef_EmailInviteResponse", "ResponseId");
            DropColumn("dbo.ef_EmailInviteResponse", "EmailForlater");
            DropColumn("dbo.ef_EmailInviteResponse", "Completed");
            DropColumn("dbo.ef_EmailInviteResponse", "CompeltedOn");
            DropColumn("dbo.ef_EmailInviteResponse", "AssessorName");
        }
        
        public override void Down()
        {
            // None of these columns is marked non-nullable, so re-adding them to a table that
            // already has rows needs no default value.
            AddColumn("dbo.ef_EmailInviteResponse", "AssessorName", c => c.String());
            AddColumn("dbo.ef_EmailInviteResponse", "CompeltedOn", c => c.DateTime());
            AddColumn("dbo.ef_EmailInviteResponse", "Completed", c => c.Boolean());
            AddColumn("dbo.ef_EmailInviteResponse", "EmailForlater", c => c.Boolean());
            AddColumn("dbo.ef_EmailInviteResponse", "ResponseId", c => c.Int());
            DropTable("dbo.ef_EmailMeForLaterResponse");
        }
    }
}
