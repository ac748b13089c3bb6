/*
 * Makes ef_LoginProviderProperty.PropertyId store-generated and makes CreatedOn and CreatedBy in
 * ef_LegacyFrameworkLink required; Down makes those two optional again and removes the generation
 * flag from PropertyId.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LoginProviderChangePrimaryKey : DbMigration
    {
        public override void Up()
        {
            // The composite key includes PropertyId, so it is dropped first, because SQL Server
            // will not alter a column that a primary key uses.
            DropPrimaryKey("dbo.ef_LoginProviderProperty");
            AlterColumn("dbo.ef_LoginProviderProperty", "PropertyId", c => c.Guid(nullable: false, identity: true));
            // Making these columns NOT NULL fails if any existing row holds null in them.
            AlterColumn("dbo.ef_LegacyFrameworkLink", "CreatedOn", c => c.DateTime(nullable: false));
            AlterColumn("dbo.ef_LegacyFrameworkLink", "CreatedBy", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_LoginProviderProperty", new[] { "PropertyId", "LoginProviderId", "LoginPropertyName" });
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.ef_LoginProviderProperty");
            AlterColumn("dbo.ef_LegacyFrameworkLink", "CreatedBy", c => c.Guid());
            AlterColumn("dbo.ef_LegacyFrameworkLink", "CreatedOn", c => c.DateTime());
            AlterColumn("dbo.ef_LoginProviderProperty", "PropertyId", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_LoginProviderProperty", new[] { "PropertyId", "LoginProviderId", "LoginPropertyName" });
        }
    }
}
