/*
 * Removes two LTI-related tables and their link to user accounts as an Entity Framework migration,
 * with Down rebuilding the same schema. Up drops the user-connection table's foreign key to
 * dbo.aspnet_Users, then its UserId index, then both tables. Down works in reverse: it creates
 * both tables, then adds the index and foreign key. The partial class's metadata gives the
 * migration Id that Entity Framework uses to order it among other migrations.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DeleteLTIConnectionTables : DbMigration
    {
        public override void Up()
        {
            // The constraint and index on UserId go before their table, reversing Down's order;
            // dbo.aspnet_Users itself is left untouched.
            DropForeignKey("dbo.ef_LtiUserConnection", "UserId", "dbo.aspnet_Users");
            DropIndex("dbo.ef_LtiUserConnection", new[] { "UserId" });
            DropTable("dbo.ef_LtiUserConnection");
            // ef_LtiPairing has no foreign key or index here, so it is dropped directly; rows in
            // both tables are lost and Down does not restore them.
            DropTable("dbo.ef_LtiPairing");
        }
        
        public override void Down()
        {
            // Only the schema comes back; the Guid Id columns are database-generated identities
            // and every audit column is nullable.
            CreateTable(
                "dbo.ef_LtiPairing",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ConsumerKey = c.String(),
                        EMail = c.String(),
                        FirstName = c.String(),
                        LastName = c.String(),
                        LastModified = c.DateTime(),
                        LastModifiedBy = c.Guid(),
                        CreateDate = c.DateTime(),
                        CreatedBy = c.Guid(),
                        DeleteDate = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_LtiUserConnection",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        UserId = c.Guid(nullable: false),
                        ConnectionId = c.String(nullable: false),
                        PairingId = c.Guid(nullable: false),
                        DnnPortalId = c.Int(nullable: false),
                        ConsumerKey = c.String(),
                        Roles = c.String(),
                        DnnUserId = c.Int(nullable: false),
                        EMail = c.String(),
                        HasCrmConnection = c.Int(nullable: false),
                        LastModified = c.DateTime(),
                        LastModifiedBy = c.Guid(),
                        CreateDate = c.DateTime(),
                        CreatedBy = c.Guid(),
                        DeleteDate = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            // These steps follow both CreateTable calls because they need ef_LtiUserConnection to
            // exist, and the key also needs dbo.aspnet_Users with a UserId column.
            CreateIndex("dbo.ef_LtiUserConnection", "UserId");
            AddForeignKey("dbo.ef_LtiUserConnection", "UserId", "dbo.aspnet_Users", "UserId");
        }
    }
}
