/*
 * Migration that gives the structure-user table a nullable OrganisationId linked to the
 * organisation table, and adds a nullable Name text column to the structure SCO table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddScoName : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_StructureUser", "OrganisationId", c => c.Guid());
            AddColumn("dbo.ef_StructureSco", "Name", c => c.String());
            CreateIndex("dbo.ef_StructureUser", "OrganisationId");
            AddForeignKey("dbo.ef_StructureUser", "OrganisationId", "dbo.ef_Organisation", "Id");
        }
        
        public override void Down()
        {
            // Constraint and index go first, since the column cannot be dropped while they still
            // reference it.
            DropForeignKey("dbo.ef_StructureUser", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_StructureUser", new[] { "OrganisationId" });
            DropColumn("dbo.ef_StructureSco", "Name");
            DropColumn("dbo.ef_StructureUser", "OrganisationId");
        }
    }
}
