/*
 * Creates the dbo.ef_EmailVerification table keyed on Id and links that key to
 * dbo.ef_EmailAddress, and Down removes it in reverse. The Guid column is declared as an identity
 * Guid but is not the primary key.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_EmailVerification_Model : DbMigration
    {
        public override void Up()
        {
            // Id serves as both the primary key and the foreign key, so each verification row's Id
            // must match an existing ef_EmailAddress row. EmailAddressId is a separate plain
            // column with no constraint on it.
            CreateTable(
                "dbo.ef_EmailVerification",
                c => new
                    {
                        Guid = c.Guid(nullable: false, identity: true),
                        Id = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        Name = c.String(nullable: false, maxLength: 100),
                        Status = c.String(),
                        IsVerified = c.Boolean(nullable: false),
                        EmailAddressId = c.Guid(nullable: false),
                        CreatedById = c.Guid(nullable: false),
                        ModifiedById = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(),
                        CreatedBy = c.Guid(),
                        ModifiedDate = c.DateTime(),
                        ModifiedBy = c.Guid(),
                        DeletedDate = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_EmailAddress", t => t.Id)
                .Index(t => t.Id);
            
        }
        
        public override void Down()
        {
            // The constraint and index are removed first, reversing the order in which Up created
            // them.
            DropForeignKey("dbo.ef_EmailVerification", "Id", "dbo.ef_EmailAddress");
            DropIndex("dbo.ef_EmailVerification", new[] { "Id" });
            DropTable("dbo.ef_EmailVerification");
        }
    }
}
