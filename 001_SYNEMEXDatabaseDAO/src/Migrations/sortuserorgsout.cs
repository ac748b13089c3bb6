/*
 * Renames the organisation application table and creates dbo.ef_OrganisationProviders, where each
 * named provider belongs to one organisation; Down undoes both steps in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class sortuserorgsout : DbMigration
    {
        public override void Up()
        {
            RenameTable("dbo.ef_OrganisationApplicationConfiguration", "ef_OrganisationApplications");
            // Every provider needs an OrganisationId present in dbo.ef_Organisation, and Name is
            // required with at most 500 characters.
            CreateTable(
                "dbo.ef_OrganisationProviders",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        Name = c.String(nullable: false, maxLength: 500),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // The foreign key and index go before the table, and the rename is undone last.
            DropForeignKey("dbo.ef_OrganisationProviders", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationProviders", new[] { "OrganisationId" });
            DropTable("dbo.ef_OrganisationProviders");
            RenameTable("dbo.ef_OrganisationApplications", "ef_OrganisationApplicationConfiguration");
        }
    }
}
