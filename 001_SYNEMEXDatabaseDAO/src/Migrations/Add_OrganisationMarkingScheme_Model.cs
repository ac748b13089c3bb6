/*
 * Entity Framework 6 migration that adds a table linking organisations to marking schemes, with
 * audit columns for who created and who ended each link; Down undoes Up in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_OrganisationMarkingScheme_Model : DbMigration
    {
        public override void Up()
        {
            // The primary key combines Id with both link columns. Only OrganisationId gets a
            // foreign key to dbo.ef_Organisation and an index. Id is generated by the database.
            CreateTable(
                "dbo.ef_OrganisationMarkingScheme",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        MarkingSchemeId = c.Guid(nullable: false),
                        CreatedBy = c.Guid(nullable: false),
                        CreateTime = c.DateTime(nullable: false),
                        EndTime = c.DateTime(),
                        EndedBy = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.OrganisationId, t.MarkingSchemeId })
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // Removes the constraint, then the index, then the table: the reverse of how Up adds
            // them.
            DropForeignKey("dbo.ef_OrganisationMarkingScheme", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationMarkingScheme", new[] { "OrganisationId" });
            DropTable("dbo.ef_OrganisationMarkingScheme");
        }
    }
}
