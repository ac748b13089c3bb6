/*
 * Adds two columns to dbo.ef_DeploymentAssessment: a required Boolean Category and a nullable Guid
 * AssessmentCategoryCategoryId.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CategoryId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentAssessment", "Category", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_DeploymentAssessment", "AssessmentCategoryCategoryId", c => c.Guid());
        }
        
        /// <summary>
        /// Drops the columns in the reverse of the order Up added them, so the last one added is
        /// removed first.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.ef_DeploymentAssessment", "AssessmentCategoryCategoryId");
            DropColumn("dbo.ef_DeploymentAssessment", "Category");
        }
    }
}
