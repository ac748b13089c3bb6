/*
 * Entity Framework migration adding a UserId column to dbo.ef_FrameworkAllocatedAssessments, which
 * Down removes again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class FrameworkAllocatedUser : DbMigration
    {
        public override void Up()
        {
            // The Guid column is nullable, so existing rows get NULL and need no default value.
            AddColumn("dbo.ef_FrameworkAllocatedAssessments", "UserId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_FrameworkAllocatedAssessments", "UserId");
        }
    }
}
