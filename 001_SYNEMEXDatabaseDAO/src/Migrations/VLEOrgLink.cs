/*
 * Adds a join table that links ef_Structure rows to ef_Organisation rows. It is keyed on the pair
 * of ids, has a foreign key to each table, and has nullable audit columns recording when and by
 * whom a link was added or updated. Down removes the table again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class VLEOrgLink : DbMigration
    {
        public override void Up()
        {
            // The composite primary key allows each structure–organisation pair only once, and the
            // two separate indexes back the two foreign keys.
            CreateTable(
                "dbo.ef_StructureOrganisation",
                c => new
                    {
                        StructureId = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        LinkAdded = c.DateTime(),
                        AddedBy = c.Guid(),
                        LinkUpdated = c.DateTime(),
                        UpdatedBy = c.Guid(),
                    })
                .PrimaryKey(t => new { t.StructureId, t.OrganisationId })
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .ForeignKey("dbo.ef_Structure", t => t.StructureId)
                .Index(t => t.StructureId)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // Foreign keys and indexes are removed before the table, which reverses the order in
            // which Up built them.
            DropForeignKey("dbo.ef_StructureOrganisation", "StructureId", "dbo.ef_Structure");
            DropForeignKey("dbo.ef_StructureOrganisation", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_StructureOrganisation", new[] { "OrganisationId" });
            DropIndex("dbo.ef_StructureOrganisation", new[] { "StructureId" });
            DropTable("dbo.ef_StructureOrganisation");
        }
    }
}
