/*
 * Adds a nullable CustomUrl text column to dbo.ef_Organisation, and Down drops it, leaving the
 * table's schema as it was before.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class orgcustomerUrl : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Organisation", "CustomUrl", c => c.String());
        }

        public override void Down()
        {
            DropColumn("dbo.ef_Organisation", "CustomUrl");
        }
    }
}
