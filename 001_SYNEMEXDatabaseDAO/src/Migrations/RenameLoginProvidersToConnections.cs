/*
 * Renames the three ef_LoginProvider tables, with their foreign-key columns and indexes, to the
 * ef_Connection naming. It then creates ef_ConnectionOrganisation, which links connections to
 * organisations. Up renames the tables first, so the later column and index renames address the
 * new table names. Down undoes the steps in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class RenameLoginProvidersToConnections : DbMigration
    {
        public override void Up()
        {
            RenameTable(name: "dbo.ef_LoginProvider", newName: "ef_Connection");
            RenameTable(name: "dbo.ef_LoginProviderProperty", newName: "ef_ConnectionProperty");
            RenameTable(name: "dbo.ef_LoginProviderUser", newName: "ef_ConnectionUser");
            // These renames must follow the table renames, because they name ef_ConnectionProperty
            // and ef_ConnectionUser, which exist only after the renames above.
            RenameColumn(table: "dbo.ef_ConnectionProperty", name: "LoginProviderId", newName: "ConnectionId");
            RenameColumn(table: "dbo.ef_ConnectionProperty", name: "LoginPropertyName", newName: "ConnectionPropertyName");
            RenameColumn(table: "dbo.ef_ConnectionUser", name: "LoginProviderId", newName: "ConnectionId");
            // Both tables had an index named IX_LoginProviderId. Each is renamed within its own
            // table, so both end up named IX_ConnectionId.
            RenameIndex(table: "dbo.ef_ConnectionUser", name: "IX_LoginProviderId", newName: "IX_ConnectionId");
            RenameIndex(table: "dbo.ef_ConnectionProperty", name: "IX_LoginProviderId", newName: "IX_ConnectionId");
            // Id, ConnectionId, OrganisationId, CreatedBy and Created are required. Updated,
            // UpdatedBy, Deleted and DeletedBy are nullable. The GUID key is marked identity.
            CreateTable(
                "dbo.ef_ConnectionOrganisation",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ConnectionId = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        CreatedBy = c.Guid(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.DateTime(),
                        UpdatedBy = c.Guid(),
                        Deleted = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Connection", t => t.ConnectionId)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.ConnectionId)
                .Index(t => t.OrganisationId);
            
        }
        
        public override void Down()
        {
            // The link table, its keys and its indexes go first. Column and index renames follow,
            // and the table renames come last, so the earlier steps still find the ef_Connection
            // names.
            DropForeignKey("dbo.ef_ConnectionOrganisation", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_ConnectionOrganisation", "ConnectionId", "dbo.ef_Connection");
            DropIndex("dbo.ef_ConnectionOrganisation", new[] { "OrganisationId" });
            DropIndex("dbo.ef_ConnectionOrganisation", new[] { "ConnectionId" });
            DropTable("dbo.ef_ConnectionOrganisation");
            // ConnectionPropertyName exists only on ef_ConnectionProperty, because Up renamed it
            // there alone.
            RenameColumn(table: "dbo.ef_ConnectionProperty", name: "ConnectionPropertyName", newName: "LoginPropertyName");
            RenameIndex(table: "dbo.ef_ConnectionProperty", name: "IX_ConnectionId", newName: "IX_LoginProviderId");
            RenameIndex(table: "dbo.ef_ConnectionUser", name: "IX_ConnectionId", newName: "IX_LoginProviderId");
            RenameColumn(table: "dbo.ef_ConnectionUser", name: "ConnectionId", newName: "LoginProviderId");
            RenameColumn(table: "dbo.ef_ConnectionProperty", name: "ConnectionId", newName: "LoginProviderId");
            RenameTable(name: "dbo.ef_ConnectionUser", newName: "ef_LoginProviderUser");
            RenameTable(name: "dbo.ef_ConnectionProperty", newName: "ef_LoginProviderProperty");
            RenameTable(name: "dbo.ef_Connection", newName: "ef_LoginProvider");
        }
    }
}
