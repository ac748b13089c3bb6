/*
 * Migrates ef_OrganisationValidEmailDomain to track who created and soft-deleted each row, and
 * makes EmailDomain a required string of at most 128 characters. The primary key widens from Id
 * alone to Id, OrganisationId and EmailDomain. CreatedOn and CreatedBy on ef_OrganisationFramework
 * become non-nullable. Down reverses each step.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class EmailDomainImplimentDeleted : DbMigration
    {
        public override void Up()
        {
            // The OrganisationId index and the old key are removed first and rebuilt at the end,
            // so no constraint covers the columns being altered.
            DropIndex("dbo.ef_OrganisationValidEmailDomain", new[] { "OrganisationId" });
            DropPrimaryKey("dbo.ef_OrganisationValidEmailDomain");
            AddColumn("dbo.ef_OrganisationValidEmailDomain", "CreatedBy", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_OrganisationValidEmailDomain", "CreatedOn", c => c.DateTime(nullable: false));
            AddColumn("dbo.ef_OrganisationValidEmailDomain", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.ef_OrganisationValidEmailDomain", "DeletedBy", c => c.Guid());
            AlterColumn("dbo.ef_OrganisationFramework", "CreatedOn", c => c.DateTime(nullable: false));
            AlterColumn("dbo.ef_OrganisationFramework", "CreatedBy", c => c.Guid(nullable: false));
            // EmailDomain must be non-nullable and length-bounded before it can join the composite
            // key below.
            AlterColumn("dbo.ef_OrganisationValidEmailDomain", "EmailDomain", c => c.String(nullable: false, maxLength: 128));
            AddPrimaryKey("dbo.ef_OrganisationValidEmailDomain", new[] { "Id", "OrganisationId", "EmailDomain" });
            CreateIndex("dbo.ef_OrganisationValidEmailDomain", "OrganisationId");
        }
        
        public override void Down()
        {
            // The key goes first here too, because EmailDomain reverts to a nullable, unbounded
            // string that cannot stay in a key.
            DropIndex("dbo.ef_OrganisationValidEmailDomain", new[] { "OrganisationId" });
            DropPrimaryKey("dbo.ef_OrganisationValidEmailDomain");
            AlterColumn("dbo.ef_OrganisationValidEmailDomain", "EmailDomain", c => c.String());
            AlterColumn("dbo.ef_OrganisationFramework", "CreatedBy", c => c.Guid());
            AlterColumn("dbo.ef_OrganisationFramework", "CreatedOn", c => c.DateTime());
            DropColumn("dbo.ef_OrganisationValidEmailDomain", "DeletedBy");
            DropColumn("dbo.ef_OrganisationValidEmailDomain", "DeletedOn");
            DropColumn("dbo.ef_OrganisationValidEmailDomain", "CreatedOn");
            DropColumn("dbo.ef_OrganisationValidEmailDomain", "CreatedBy");
            AddPrimaryKey("dbo.ef_OrganisationValidEmailDomain", "Id");
            CreateIndex("dbo.ef_OrganisationValidEmailDomain", "OrganisationId");
        }
    }
}
