/*
 * Adds a nullable boolean sendMobile column to dbo.tbl_allocatedAssessments, and Down drops it
 * again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AllocatedAssessmentSendMobile : DbMigration
    {
        public override void Up()
        {
            // With no nullable argument the column allows NULL, so existing rows simply get NULL.
            AddColumn("dbo.tbl_allocatedAssessments", "sendMobile", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.tbl_allocatedAssessments", "sendMobile");
        }
    }
}
