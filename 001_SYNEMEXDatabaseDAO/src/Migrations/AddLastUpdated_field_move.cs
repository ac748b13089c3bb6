/*
 * Moves the non-nullable LastUpdated date column from the assessment settings table to the
 * deadline table, and Down moves it back.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddLastUpdated_field_move : DbMigration
    {
        /// <summary>
        /// Adds the new column before dropping the old one, and no values are copied between them.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentAssessmentDeadline", "LastUpdated", c => c.DateTime(nullable: false));
            DropColumn("dbo.ef_DeploymentAssessmentSettings", "LastUpdated");
        }
        
        public override void Down()
        {
            AddColumn("dbo.ef_DeploymentAssessmentSettings", "LastUpdated", c => c.DateTime(nullable: false));
            DropColumn("dbo.ef_DeploymentAssessmentDeadline", "LastUpdated");
        }
    }
}
