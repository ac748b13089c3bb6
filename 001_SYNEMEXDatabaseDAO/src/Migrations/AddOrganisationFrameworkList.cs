/*
 * Entity Framework migration that adds table dbo.ef_OrganisationFramework, pairing an organisation
 * Guid with a framework Guid, plus nullable creation and modification timestamps and user Guids.
 * Up creates the table keyed on Id, with a foreign key to dbo.ef_Organisation and an index on
 * OrganisationId.
 */
using System;
using System.Data.Entity.Migrations;
namespace SYNEMEX.Database.DAO.Migrations
{
    
    public partial class AddOrganisationFrameworkList : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_OrganisationFramework",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        FrameworkId = c.Guid(nullable: false),
                        CreationTimestamp = c.DateTime(),
                        CreatedBy = c.Guid(),
                        ModificationTimestamp = c.DateTime(),
                        ModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);

        }

        public override void Down()
        {
            // Down undoes Up in reverse order: the foreign key first, then the index, then the
            // table.
            DropForeignKey("dbo.ef_OrganisationFramework", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationFramework", new[] { "OrganisationId" });
            DropTable("dbo.ef_OrganisationFramework");
        }
    }
}
