/*
 * Reshapes ef_CourseFutureBooking by adding a Comment column, making Id database-generated and
 * turning CreatedOn into a nullable date. Down drops Comment, removes the identity from Id and
 * replaces CreatedOn again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class futurebookingAmendmemts : DbMigration
    {
        public override void Up()
        {
            // The key is dropped first so that Id can be altered, and it is restored once the
            // column changes are done.
            DropPrimaryKey("dbo.ef_CourseFutureBooking");
            AddColumn("dbo.ef_CourseFutureBooking", "Comment", c => c.String());
            AlterColumn("dbo.ef_CourseFutureBooking", "Id", c => c.Guid(nullable: false, identity: true));
            // Dropping and re-adding CreatedOn throws away its existing values instead of
            // converting them.
            DropColumn("dbo.ef_CourseFutureBooking", "CreatedOn");
            AddColumn("dbo.ef_CourseFutureBooking", "CreatedOn", c => c.DateTime());
            AddPrimaryKey("dbo.ef_CourseFutureBooking", "Id");
        }
        
        public override void Down()
        {
            DropPrimaryKey("dbo.ef_CourseFutureBooking");
            DropColumn("dbo.ef_CourseFutureBooking", "CreatedOn");
            AddColumn("dbo.ef_CourseFutureBooking", "CreatedOn", c => c.Guid());
            AlterColumn("dbo.ef_CourseFutureBooking", "Id", c => c.Guid(nullable: false));
            // Dropping Comment throws away any text stored in it.
            DropColumn("dbo.ef_CourseFutureBooking", "Comment");
            AddPrimaryKey("dbo.ef_CourseFutureBooking", "Id");
        }
    }
}
