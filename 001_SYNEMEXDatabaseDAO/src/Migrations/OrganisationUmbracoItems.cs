/*
 * Creates a link table that ties an organisation to integer Umbraco item ids. It has nullable
 * audit columns for creation and modification. Down removes the table after removing its
 * constraint and index.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class OrganisationUmbracoItems : DbMigration
    {
        public override void Up()
        {
            // The primary key spans Id, OrganisationId and UmbracoItemId, so the same organisation
            // and item pair can appear in more than one row if Id differs. OrganisationId must
            // match an existing ef_Organisation row, and it is indexed for that lookup.
            CreateTable(
                "dbo.ef_OrganisationUmbracoItem",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        UmbracoItemId = c.Int(nullable: false),
                        Created = c.DateTime(),
                        CreatedBy = c.Guid(),
                        Modified = c.DateTime(),
                        ModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.OrganisationId, t.UmbracoItemId })
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // Down undoes Up in reverse order: foreign key, then index, then table.
            DropForeignKey("dbo.ef_OrganisationUmbracoItem", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationUmbracoItem", new[] { "OrganisationId" });
            DropTable("dbo.ef_OrganisationUmbracoItem");
        }
    }
}
