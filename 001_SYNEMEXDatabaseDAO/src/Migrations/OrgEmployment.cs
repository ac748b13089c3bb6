/*
 * Entity Framework migration adding a nullable Guid OrganisationId column to
 * dbo.ef_mu_EmploymentDetails, which Down drops again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class OrgEmployment : DbMigration
    {
        public override void Up()
        {
            // Because the column is nullable, existing rows get null.
            AddColumn("dbo.ef_mu_EmploymentDetails", "OrganisationId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_EmploymentDetails", "OrganisationId");
        }
    }
}
