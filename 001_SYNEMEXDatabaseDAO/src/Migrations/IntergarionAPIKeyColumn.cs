/*
 * Adds a nullable ApiKey text column with no length limit to dbo.ef_Integration, and Down drops
 * it, undoing Up exactly.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class IntergarionAPIKeyColumn : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Integration", "ApiKey", c => c.String());
        }

        public override void Down()
        {
            DropColumn("dbo.ef_Integration", "ApiKey");
        }
    }
}
