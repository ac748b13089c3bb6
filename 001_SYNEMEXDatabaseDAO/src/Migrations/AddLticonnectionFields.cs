#pragma warning disable CS1591, CS0108, CS0114

namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class AddLticonnectionFields : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddLticonnectionFields));
        
        string IMigrationMetadata.Id
        {
            get { return "201802261011295_AddLticonnectionFields"; }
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
            DropPrimaryKey("dbo.ef_ConnectionUser");
            AddColumn("dbo.ef_ConnectionUser", "Id", c => c.Guid(nullable: false, identity: true));
            AddColumn("dbo.ef_ConnectionUser", "ConnectionUserId", c => c.String());
            AddColumn("dbo.ef_ConnectionUser", "OrganisationId", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_ConnectionUser", "Status", c => c.Int(nullable: false));
            AddColumn("dbo.ef_ConnectionUser", "AuthenticationString", c => c.String());
            AddColumn("dbo.ef_ConnectionUser", "AuthType", c => c.Int(nullable: false));
            AddColumn("dbo.ef_ConnectionUser", "CreatedBy", c => c.Guid());
            AddColumn("dbo.ef_ConnectionUser", "CreatedOn", c => c.DateTime(nullable: false));
            AddColumn("dbo.ef_ConnectionUser", "LastModified", c => c.DateTime());
            AddColumn("dbo.ef_ConnectionUser", "LastModifiedBy", c => c.Guid());
            AddColumn("dbo.ef_ConnectionUser", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.ef_ConnectionUser", "DeletedBy", c => c.Guid());
            AddPrimaryKey("dbo.ef_ConnectionUser", new[] { "Id", "ConnectionId", "UserId" });
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.ef_ConnectionUser");
            DropColumn("dbo.ef_ConnectionUser", "DeletedBy");
            DropColumn("dbo.ef_ConnectionUser", "DeletedOn");
            DropColumn("dbo.ef_ConnectionUser", "LastModifiedBy");
            DropColumn("dbo.ef_ConnectionUser", "LastModified");
            DropColumn("dbo.ef_ConnectionUser", "CreatedOn");
            DropColumn("dbo.ef_ConnectionUser", "CreatedBy");
            DropColumn("dbo.ef_ConnectionUser", "AuthType");
            DropColumn("dbo.ef_ConnectionUser", "AuthenticationString");
            DropColumn("dbo.ef_ConnectionUser", "Status");
            DropColumn("dbo.ef_ConnectionUser", "OrganisationId");
            DropColumn("dbo.ef_ConnectionUser", "ConnectionUserId");
            DropColumn("dbo.ef_ConnectionUser", "Id");
            AddPrimaryKey("dbo.ef_ConnectionUser", new[] { "ConnectionId", "UserId" });
        }
    }
}
#pragma warning restore CS1591, CS0108, CS0114
