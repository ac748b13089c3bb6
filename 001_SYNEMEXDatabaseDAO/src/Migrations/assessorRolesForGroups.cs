/*
 * Entity Framework migration that creates the ef_GroupAssessorRoles table, one row per assessor
 * role within an organisation, and drops it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class assessorRolesForGroups : DbMigration
    {
        public override void Up()
        {
            // The composite key makes each (OrganisationId, Id) pair unique rather than Id alone,
            // and the foreign key requires every row to reference an existing ef_Organisation row;
            // the activation, deactivation and update columns are nullable.
            CreateTable(
                "dbo.ef_GroupAssessorRoles",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        UserPrincipal = c.String(maxLength: 201),
                        ActivatedByUserId = c.Guid(),
                        ActivatedDate = c.DateTime(precision: 0),
                        DeactivatedByUserId = c.Guid(),
                        DeactivatedDate = c.DateTime(precision: 0),
                        UpdatedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.OrganisationId, t.Id })
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
        }
        
        public override void Down()
        {
            // Down reverses Up in the opposite order, removing the foreign key and index before
            // the table they depend on.
            DropForeignKey("dbo.ef_GroupAssessorRoles", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_GroupAssessorRoles", new[] { "OrganisationId" });
            DropTable("dbo.ef_GroupAssessorRoles");
        }
    }
}
