/*
 * Creates dbo.ef_OrganisationBranding, which holds colours, fonts and a logo Guid for an
 * organisation and links to dbo.ef_Organisation by foreign key; Down removes all of it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class organisaitonbrandingmodels : DbMigration
    {
        public override void Up()
        {
            // Id is a database-generated Guid key, and OrganisationId is required and indexed;
            // Logo is also a required Guid but has no foreign key declared here.
            CreateTable(
                "dbo.ef_OrganisationBranding",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        BackgroundColour = c.String(),
                        AccentColour = c.String(),
                        PrimaryFont = c.String(),
                        SecondaryFont = c.String(),
                        Logo = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                        LastModifiedOn = c.DateTime(),
                        LastModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
        }
        
        /// <summary>
        /// The foreign key and the index are removed before the table itself, the reverse of the
        /// order in which Up built them.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.ef_OrganisationBranding", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationBranding", new[] { "OrganisationId" });
            DropTable("dbo.ef_OrganisationBranding");
        }
    }
}
