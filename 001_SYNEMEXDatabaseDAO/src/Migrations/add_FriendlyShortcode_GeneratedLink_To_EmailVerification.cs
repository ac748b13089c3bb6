/*
 * Adds two nullable text columns, FriendlyShortcode and GeneratedLink, to
 * dbo.ef_EmailVerification, and Down removes them in the reverse order of their creation.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class add_FriendlyShortcode_GeneratedLink_To_EmailVerification : DbMigration
    {
        public override void Up()
        {
            // Neither column has a length limit or default, so existing verification rows get null
            // in both.
            AddColumn("dbo.ef_EmailVerification", "FriendlyShortcode", c => c.String());
            AddColumn("dbo.ef_EmailVerification", "GeneratedLink", c => c.String());
        }

        public override void Down()
        {
            DropColumn("dbo.ef_EmailVerification", "GeneratedLink");
            DropColumn("dbo.ef_EmailVerification", "FriendlyShortcode");
        }
    }
}
