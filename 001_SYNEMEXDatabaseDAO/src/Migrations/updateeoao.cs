/*
 * Adds a required DeploymentId Guid to ef_EndOfAssessmentOption, the table created by EOAO636.
 * Down drops the column together with any values it held.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class updateeoao : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_EndOfAssessmentOption", "DeploymentId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_EndOfAssessmentOption", "DeploymentId");
        }
    }
}
