/*
 * Adds an optional text Website column to dbo.ef_Organisation on upgrade; Down drops it,
 * discarding any values stored there.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class AddWebsiteToOrganisations : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Organisation", "Website", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Organisation", "Website");
        }
    }
}
