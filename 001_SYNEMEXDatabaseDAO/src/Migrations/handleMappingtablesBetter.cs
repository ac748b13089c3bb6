/*
 * Migration that gives five mapping tables a database-generated Guid Id column and puts it at the
 * front of each composite primary key; Down restores the original two-column keys.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class handleMappingtablesBetter : DbMigration
    {
        public override void Up()
        {
            // Each old key must go before the new Id can join a replacement key, since a table
            // holds only one primary key.
            DropPrimaryKey("dbo.ef_OrganisationAdministrator");
            DropPrimaryKey("dbo.ef_OrganisationApplications");
            DropPrimaryKey("dbo.ef_StructureUser");
            DropPrimaryKey("dbo.ef_StructureOrganisation");
            DropPrimaryKey("dbo.ef_OrganisationUser");
            // Non-nullable with database generation, so rows already in the table need a generated
            // value for the column to be added.
            AddColumn("dbo.ef_OrganisationAdministrator", "Id", c => c.Guid(nullable: false, identity: true));
            AddColumn("dbo.ef_OrganisationApplications", "Id", c => c.Guid(nullable: false, identity: true));
            AddColumn("dbo.ef_StructureUser", "Id", c => c.Guid(nullable: false, identity: true));
            AddColumn("dbo.ef_StructureOrganisation", "Id", c => c.Guid(nullable: false, identity: true));
            AddColumn("dbo.ef_OrganisationUser", "Id", c => c.Guid(nullable: false, identity: true));
            // With a unique Id leading the key, a pair such as OrganisationId X with UserId Y may
            // now appear in two rows, which the old two-column key forbade.
            AddPrimaryKey("dbo.ef_OrganisationAdministrator", new[] { "Id", "OrganisationId", "UserId" });
            AddPrimaryKey("dbo.ef_OrganisationApplications", new[] { "Id", "OrganisationId", "ApplicationId" });
            AddPrimaryKey("dbo.ef_StructureUser", new[] { "Id", "StructureId", "UserId" });
            AddPrimaryKey("dbo.ef_StructureOrganisation", new[] { "Id", "StructureId", "OrganisationId" });
            AddPrimaryKey("dbo.ef_OrganisationUser", new[] { "Id", "OrganisationId", "UserId" });
        }
        
        public override void Down()
        {
            // Keys are dropped before the Id columns because a column inside a primary key cannot
            // be dropped.
            DropPrimaryKey("dbo.ef_OrganisationUser");
            DropPrimaryKey("dbo.ef_StructureOrganisation");
            DropPrimaryKey("dbo.ef_StructureUser");
            DropPrimaryKey("dbo.ef_OrganisationApplications");
            DropPrimaryKey("dbo.ef_OrganisationAdministrator");
            DropColumn("dbo.ef_OrganisationUser", "Id");
            DropColumn("dbo.ef_StructureOrganisation", "Id");
            DropColumn("dbo.ef_StructureUser", "Id");
            DropColumn("dbo.ef_OrganisationApplications", "Id");
            DropColumn("dbo.ef_OrganisationAdministrator", "Id");
            // Restoring the pair keys fails if duplicate pairs were inserted while Id was part of
            // the key.
            AddPrimaryKey("dbo.ef_OrganisationUser", new[] { "OrganisationId", "UserId" });
            AddPrimaryKey("dbo.ef_StructureOrganisation", new[] { "StructureId", "OrganisationId" });
            AddPrimaryKey("dbo.ef_StructureUser", new[] { "StructureId", "UserId" });
            AddPrimaryKey("dbo.ef_OrganisationApplications", new[] { "OrganisationId", "ApplicationId" });
            AddPrimaryKey("dbo.ef_OrganisationAdministrator", new[] { "OrganisationId", "UserId" });
        }
    }
}
