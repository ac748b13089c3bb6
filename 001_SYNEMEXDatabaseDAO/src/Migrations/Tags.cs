/*
 * Creates ef_Tag, where each tag belongs to one organisation, and ef_AssessmentResponseTagLink,
 * which links tags to integer assessment response ids; Down removes both again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Tags : DbMigration
    {
        public override void Up()
        {
            // The composite key is Id, TagId and AssessmentResponseId, with a database-generated
            // Guid Id; only TagId gets a foreign key, so response ids are not checked by the
            // database.
            CreateTable(
                "dbo.ef_AssessmentResponseTagLink",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        TagId = c.Guid(nullable: false),
                        AssessmentResponseId = c.Int(nullable: false),
                        DateCreated = c.DateTime(),
                        CreatedBy = c.Guid(),
                        DateModified = c.DateTime(),
                        ModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => new { t.Id, t.TagId, t.AssessmentResponseId })
                .ForeignKey("dbo.ef_Tag", t => t.TagId)
                .Index(t => t.TagId);
            
            // Each tag gets a database-generated Guid key and a required organisation reference,
            // indexed for lookups by organisation; the audit columns stay nullable.
            CreateTable(
                "dbo.ef_Tag",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(),
                        OrganisationId = c.Guid(nullable: false),
                        DateCreated = c.DateTime(),
                        CreatedBy = c.Guid(),
                        DateModified = c.DateTime(),
                        ModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // The foreign keys and indexes are dropped before the tables, because SQL Server will
            // not drop a table that a foreign key constraint still references.
            DropForeignKey("dbo.ef_AssessmentResponseTagLink", "TagId", "dbo.ef_Tag");
            DropForeignKey("dbo.ef_Tag", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_Tag", new[] { "OrganisationId" });
            DropIndex("dbo.ef_AssessmentResponseTagLink", new[] { "TagId" });
            DropTable("dbo.ef_Tag");
            DropTable("dbo.ef_AssessmentResponseTagLink");
        }
    }
}
