/*
 * Defines a schema migration that adds ef_OrganisationPlacement, where each row points to one
 * ef_Organisation row, and removes the table again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class orgplacements : DbMigration
    {
        public override void Up()
        {
            // The primary key is composite, so an Id is unique only together with OrganisationId;
            // LocalityId is required but gets no foreign key here, and DateUpdated and UserId may
            // be null.
            CreateTable(
                "dbo.ef_OrganisationPlacement",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        UAN = c.String(),
                        SchemeNumber = c.String(),
                        EPA = c.String(),
                        PostCode = c.String(),
                        HouseNumber = c.String(),
                        Street = c.String(),
                        LocalityId = c.Guid(nullable: false),
                        DateCreated = c.DateTime(nullable: false),
                        DateUpdated = c.DateTime(),
                        UserId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.OrganisationId })
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // Undoes Up in reverse order: first the constraint to ef_Organisation, then the index,
            // then the table itself.
            DropForeignKey("dbo.ef_OrganisationPlacement", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationPlacement", new[] { "OrganisationId" });
            DropTable("dbo.ef_OrganisationPlacement");
        }
    }
}
