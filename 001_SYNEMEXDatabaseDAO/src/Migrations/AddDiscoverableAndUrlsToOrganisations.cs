/*
 * Schema migration that lets an organisation own URLs and carry a Discoverable flag: Up creates
 * the URL table and adds the column, and Down removes both.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddDiscoverableAndUrlsToOrganisations : DbMigration
    {
        public override void Up()
        {
            // Url itself is the primary key, so each URL string (at most 255 characters) can
            // belong to only one organisation; OrganisationId is indexed for lookups by
            // organisation.
            CreateTable(
                "dbo.ef_OrganisationUrl",
                c => new
                    {
                        Url = c.String(nullable: false, maxLength: 255),
                        OrganisationId = c.Guid(nullable: false),
                        CreatedById = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Url)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
            AddColumn("dbo.ef_Organisation", "Discoverable", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // Down mirrors Up in reverse: the foreign key and index come off before the table is
            // dropped.
            DropForeignKey("dbo.ef_OrganisationUrl", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationUrl", new[] { "OrganisationId" });
            DropColumn("dbo.ef_Organisation", "Discoverable");
            DropTable("dbo.ef_OrganisationUrl");
        }
    }
}
