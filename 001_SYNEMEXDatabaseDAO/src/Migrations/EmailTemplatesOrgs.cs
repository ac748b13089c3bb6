/*
 * Entity Framework code-first migration that creates the per-organisation email template table,
 * with each row tied to an organisation row by a foreign key. Up builds the table, its key and an
 * index, and Down removes them again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EmailTemplatesOrgs : DbMigration
    {
        public override void Up()
        {
            // Id is a Guid with identity: true, so the database fills it on insert; OrganisationId
            // is required and indexed, while the updater and creator columns may be null.
            CreateTable(
                "dbo.ef_OrganisationEmailTemplates",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        Subject = c.String(),
                        Version = c.Int(nullable: false),
                        TextContent = c.String(),
                        EmailTemplateId = c.String(),
                        FromEmail = c.String(),
                        FromName = c.String(),
                        ToEmail = c.String(),
                        ToName = c.String(),
                        NameOfTheSender = c.String(),
                        SenderGUID = c.Guid(nullable: false),
                        DateSent = c.DateTime(nullable: false),
                        UpdaterGuid = c.Guid(),
                        UpdateTimestamp = c.DateTime(),
                        CreatedTimestamp = c.DateTime(),
                        CreatorGuid = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // The steps run in the reverse order of Up: first the foreign key to ef_Organisation,
            // then the index on OrganisationId, then the table.
            DropForeignKey("dbo.ef_OrganisationEmailTemplates", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_OrganisationEmailTemplates", new[] { "OrganisationId" });
            DropTable("dbo.ef_OrganisationEmailTemplates");
        }
    }
}
