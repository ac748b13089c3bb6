using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.Database.DAO.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class MoveSyncHistoryToConnections : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(MoveSyncHistoryToConnections));
        
        string IMigrationMetadata.Id
        {
            get { return "201802261326362_MoveSyncHistoryToConnections"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            RenameTable(name: "dbo.ef_LtiOrganisationConnectionSyncHistory", newName: "ef_ConnectionSyncHistory");
            DropPrimaryKey("dbo.ef_ConnectionSyncHistory");
            RenameColumn(table: "dbo.ef_ConnectionSyncHistory", name: "OrgConnectionId", newName: "ConnectionId");
            AlterColumn("dbo.ef_ConnectionSyncHistory", "Id", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_ConnectionSyncHistory", "Id");
            CreateIndex("dbo.ef_ConnectionSyncHistory", "ConnectionId");
            AddForeignKey("dbo.ef_ConnectionSyncHistory", "ConnectionId", "dbo.ef_Connection", "Id");
            DropTable("dbo.ef_LtiOrganisationConnection");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.ef_LtiOrganisationConnection",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        ConnectionType = c.Int(nullable: false),
                        ConnectionCode = c.String(),
                        ConnectionName = c.String(),
                        PrimaryKey = c.String(),
                        SecondaryKey = c.String(),
                        SystemUrl = c.String(),
                        DateCreated = c.DateTime(nullable: false),
                        DateUpdated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            DropForeignKey("dbo.ef_ConnectionSyncHistory", "ConnectionId", "dbo.ef_Connection");
            DropIndex("dbo.ef_ConnectionSyncHistory", new[] { "ConnectionId" });
            AlterColumn("dbo.ef_ConnectionSyncHistory", "ConnectionId", c => c.Guid());
            RenameColumn(table: "dbo.ef_ConnectionSyncHistory", name: "ConnectionId", newName: "OrgConnectionId");
            DropPrimaryKey("dbo.ef_ConnectionSyncHistory");
            AlterColumn("dbo.ef_ConnectionSyncHistory", "Id", c => c.Guid(nullable: false, identity: true));
            AddPrimaryKey("dbo.ef_ConnectionSyncHistory", "Id");
            RenameTable(name: "dbo.ef_ConnectionSyncHistory", newName: "ef_LtiOrganisationConnectionSyncHistory");
        }
    }
}
