/*
 * Adds a nullable EducationEndDate date-time column to dbo.ef_mu_EmploymentDetails when upgrading,
 * and Down drops it again, discarding any stored values.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class EducationEndDate : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_mu_EmploymentDetails", "EducationEndDate", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_mu_EmploymentDetails", "EducationEndDate");
        }
    }
}
