/*
 * Entity Framework migration adding two required Guid columns, ExternalOrgId on ef_Integration and
 * CourseId on ef_IntegrationAssessment; Down drops both.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class IntegrationCourses : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Integration", "ExternalOrgId", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_IntegrationAssessment", "CourseId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            // Reverse of Up's order; the two columns are independent.
            DropColumn("dbo.ef_IntegrationAssessment", "CourseId");
            DropColumn("dbo.ef_Integration", "ExternalOrgId");
        }
    }
}
