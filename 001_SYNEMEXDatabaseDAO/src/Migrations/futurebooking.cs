/*
 * Creates the ef_CourseFutureBooking table, which pairs a tracking course with a future tracking
 * course. Down drops the table again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class futurebooking : DbMigration
    {
        public override void Up()
        {
            // Id has no identity setting, so every insert must supply it. The table gets no
            // foreign keys or indexes, and only the two course ids are required.
            CreateTable(
                "dbo.ef_CourseFutureBooking",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        TrackingCourseId = c.Guid(nullable: false),
                        FutureTrackingCourseId = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                        CreatedById = c.Guid(),
                        OrganisationId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_CourseFutureBooking");
        }
    }
}
