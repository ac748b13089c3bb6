/*
 * Up adds five columns to dbo.ef_EmailInviteResponse and Down drops them in reverse order, keeping
 * the column names exactly as spelled.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EmailMeForLater : DbMigration
    {
        public override void Up()
        {
            // ResponseId is the only non-nullable column added; the other four accept null for
            // existing rows.
            AddColumn("dbo.ef_EmailInviteResponse", "ResponseId", c => c.Int(nullable: false));
            AddColumn("dbo.ef_EmailInviteResponse", "EmailForlater", c => c.Boolean());
            AddColumn("dbo.ef_EmailInviteResponse", "Completed", c => c.Boolean());
            AddColumn("dbo.ef_EmailInviteResponse", "CompeltedOn", c => c.DateTime());
            AddColumn("dbo.ef_EmailInviteResponse", "AssessorName", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping discards stored values; re-running Up restores the columns but not their
            // data.
            DropColumn("dbo.ef_EmailInviteResponse", "AssessorName");
            DropColumn("dbo.ef_EmailInviteResponse", "CompeltedOn");
            DropColumn("dbo.ef_EmailInviteResponse", "Completed");
            DropColumn("dbo.ef_EmailInviteResponse", "EmailForlater");
            DropColumn("dbo.ef_EmailInviteResponse", "ResponseId");
        }
    }
}
