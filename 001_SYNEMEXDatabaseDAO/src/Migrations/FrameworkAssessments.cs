/*
 * Creates ef_FrameworkAllocatedAssessments with a generated Guid key, a Guid FrameworkId and an
 * integer ManagerId, all non-nullable; Down drops the table and its data.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FrameworkAssessments : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_FrameworkAllocatedAssessments",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        FrameworkId = c.Guid(nullable: false),
                        ManagerId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            // When rolling back, AssessmentAllocatedFramework's Down runs first, because its Id
            // sorts later.
            DropTable("dbo.ef_FrameworkAllocatedAssessments");
        }
    }
}
