/*
 * Adds a nullable Boolean BlankAssessment column to competency assessments, so existing rows hold
 * null rather than a default, and Down removes it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ca_blankassessment : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_CompetencyAssessment", "BlankAssessment", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_CompetencyAssessment", "BlankAssessment");
        }
    }
}
