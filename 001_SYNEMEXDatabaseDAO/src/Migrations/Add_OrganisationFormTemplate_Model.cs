/*
 * Entity Framework migration that creates the ef_OrganisationFormTemplate table, tied to
 * ef_Organisation, and removes it again. Up builds the table with its key, foreign key and index.
 * Down takes them apart in the reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_OrganisationFormTemplate_Model : DbMigration
    {
        public override void Up()
        {
            // Cascade delete means deleting an ef_Organisation row also deletes its template rows.
            // DateTimeModified is the only nullable column.
            CreateTable(
                "dbo.ef_OrganisationFormTemplate",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        FormTemplateId = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        ModuleId = c.Guid(nullable: false),
                        Version = c.Guid(nullable: false),
                        DateTimeCreated = c.DateTime(nullable: false),
                        DateTimeModified = c.DateTime(),
                        ProductId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId, cascadeDelete: true)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // The foreign key and index are removed before the table itself.
            DropForeignKey("dbo.ef_OrganisationFormTemplate", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationFormTemplate", new[] { "OrganisationId" });
            DropTable("dbo.ef_OrganisationFormTemplate");
        }
    }
}
