/*
 * Creates and removes the database tables that link users to external login providers and store
 * per-provider settings, as an Entity Framework code-first migration. Up builds a provider table,
 * a user-to-provider link table and a property table, wiring both dependent tables to the provider
 * by foreign key and the link table also to the existing aspnet_Users table. Down undoes this,
 * dropping constraints and indexes before the tables themselves.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddLoginProviderTables : DbMigration
    {
        /// <summary>
        /// Applied when the database moves forward past this migration; the partial class's
        /// metadata supplies the migration Id and target model.
        /// </summary>
        public override void Up()
        {
            // The composite key lets each user be linked to a given provider at most once;
            // ExternalId is required and limited to 45 characters.
            CreateTable(
                "dbo.ef_LoginProviderUser",
                c => new
                    {
                        LoginProviderId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        LoginProviderUserName = c.String(maxLength: 1000),
                        ExternalId = c.String(nullable: false, maxLength: 45),
                        CreateDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => new { t.LoginProviderId, t.UserId })
                .ForeignKey("dbo.ef_LoginProvider", t => t.LoginProviderId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.LoginProviderId)
                .Index(t => t.UserId);
            
            // Id is a Guid that the database generates, separate from the integer LoginProviderId
            // column; the update and user audit columns are nullable, while CreateDate is
            // required.
            CreateTable(
                "dbo.ef_LoginProvider",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LoginProviderId = c.Int(nullable: false),
                        LoginProviderName = c.String(),
                        ProviderMachineName = c.String(),
                        LoginProviderDefault = c.Int(nullable: false),
                        ProviderEnabled = c.Boolean(nullable: false),
                        ProviderOnDevMachine = c.Boolean(nullable: false),
                        ProviderDevelopmentPassthrough = c.Boolean(nullable: false),
                        ApplicationId = c.Guid(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        LastUpdateDate = c.DateTime(),
                        CreateUserId = c.Guid(),
                        LastUpdateUserId = c.DateTime(),
                        DeleteUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            // A property row is keyed by its own Guid, its provider and its name, so the required
            // name (up to 255 characters) is part of the key; the value may be null, up to 2000
            // characters.
            CreateTable(
                "dbo.ef_LoginProviderProperty",
                c => new
                    {
                        PropertyId = c.Guid(nullable: false),
                        LoginProviderId = c.Guid(nullable: false),
                        LoginPropertyName = c.String(nullable: false, maxLength: 255),
                        LoginPropertyValue = c.String(maxLength: 2000),
                        UserId = c.Guid(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        LastUpdateDate = c.DateTime(),
                        CreateUserId = c.Guid(),
                        LastUpdateUserId = c.DateTime(),
                        DeleteUserId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.PropertyId, t.LoginProviderId, t.LoginPropertyName })
                .ForeignKey("dbo.ef_LoginProvider", t => t.LoginProviderId)
                .Index(t => t.LoginProviderId);
            
        }

        /// <summary>
        /// Reverses Up; aspnet_Users loses only the constraint pointing at it and is kept, since
        /// this migration did not create it.
        /// </summary>
        public override void Down()
        {
            // Foreign keys go first because SQL Server will not drop a table that a foreign key
            // still references.
            DropForeignKey("dbo.ef_LoginProviderUser", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_LoginProviderUser", "LoginProviderId", "dbo.ef_LoginProvider");
            DropForeignKey("dbo.ef_LoginProviderProperty", "LoginProviderId", "dbo.ef_LoginProvider");
            DropIndex("dbo.ef_LoginProviderProperty", new[] { "LoginProviderId" });
            DropIndex("dbo.ef_LoginProviderUser", new[] { "UserId" });
            DropIndex("dbo.ef_LoginProviderUser", new[] { "LoginProviderId" });
            // With every constraint already gone, the three tables can be dropped in any order.
            DropTable("dbo.ef_LoginProviderProperty");
            DropTable("dbo.ef_LoginProvider");
            DropTable("dbo.ef_LoginProviderUser");
        }
    }
}
