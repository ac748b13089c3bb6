/*
 * Adds an HtmlContent text column to the organisation email template table, and Down drops it
 * again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class htmcodeonEmail : DbMigration
    {
        public override void Up()
        {
            // No nullable: false is given, so existing rows get null here.
            AddColumn("dbo.ef_OrganisationEmailTemplates", "HtmlContent", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_OrganisationEmailTemplates", "HtmlContent");
        }
    }
}
