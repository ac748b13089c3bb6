/*
 * Widens the key of dbo.ef_LegacyFrameworkLink to Id, OrganisationId and FrameworkId, and links
 * OrganisationId to dbo.ef_Organisation.Id. Down undoes each step in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class legacyFrameworkLinkUpdate : DbMigration
    {
        public override void Up()
        {
            // The old key must go before the new one is added, since a table holds only one
            // primary key.
            DropPrimaryKey("dbo.ef_LegacyFrameworkLink");
            // Every existing row needs an OrganisationId present in dbo.ef_Organisation, or adding
            // the foreign key below fails.
            AddColumn("dbo.ef_LegacyFrameworkLink", "OrganisationId", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_LegacyFrameworkLink", new[] { "Id", "OrganisationId", "FrameworkId" });
            CreateIndex("dbo.ef_LegacyFrameworkLink", "OrganisationId");
            AddForeignKey("dbo.ef_LegacyFrameworkLink", "OrganisationId", "dbo.ef_Organisation", "Id");
        }
        
        public override void Down()
        {
            // The foreign key and index are removed before the key change and before dropping the
            // column they depend on.
            DropForeignKey("dbo.ef_LegacyFrameworkLink", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_LegacyFrameworkLink", new[] { "OrganisationId" });
            DropPrimaryKey("dbo.ef_LegacyFrameworkLink");
            DropColumn("dbo.ef_LegacyFrameworkLink", "OrganisationId");
            AddPrimaryKey("dbo.ef_LegacyFrameworkLink", "Id");
        }
    }
}
