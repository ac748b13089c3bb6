/*
 * Removes the link from dbo.ef_EmailVerification to dbo.ef_EmailAddress along with the
 * EmailAddressId column, and Down restores all three.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class change_EmailAddressMap : DbMigration
    {
        public override void Up()
        {
            // Only the constraint and index on Id are dropped; the Id column stays as the primary
            // key.
            DropForeignKey("dbo.ef_EmailVerification", "Id", "dbo.ef_EmailAddress");
            DropIndex("dbo.ef_EmailVerification", new[] { "Id" });
            DropColumn("dbo.ef_EmailVerification", "EmailAddressId");
        }
        
        public override void Down()
        {
            // Restores the column as non-nullable, then the index and key, reversing Up.
            AddColumn("dbo.ef_EmailVerification", "EmailAddressId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_EmailVerification", "Id");
            AddForeignKey("dbo.ef_EmailVerification", "Id", "dbo.ef_EmailAddress", "Id");
        }
    }
}
