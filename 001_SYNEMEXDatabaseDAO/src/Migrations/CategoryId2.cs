/*
 * Replaces the two dbo.ef_DeploymentAssessment columns added by CategoryId with one nullable Guid
 * column, AssessmentCategoryId.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CategoryId2 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeploymentAssessment", "AssessmentCategoryId", c => c.Guid());
            // Nothing copies the values of the dropped columns into AssessmentCategoryId, so they
            // are lost.
            DropColumn("dbo.ef_DeploymentAssessment", "Category");
            DropColumn("dbo.ef_DeploymentAssessment", "AssessmentCategoryCategoryId");
        }
        
        /// <summary>
        /// Rollback recreates both old columns empty before dropping AssessmentCategoryId, so the
        /// values they held before Up are not restored.
        /// </summary>
        public override void Down()
        {
            AddColumn("dbo.ef_DeploymentAssessment", "AssessmentCategoryCategoryId", c => c.Guid());
            AddColumn("dbo.ef_DeploymentAssessment", "Category", c => c.Boolean(nullable: false));
            DropColumn("dbo.ef_DeploymentAssessment", "AssessmentCategoryId");
        }
    }
}
