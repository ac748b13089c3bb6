/*
 * Adds CreatedOn/CreatedBy and DeletedOn/DeletedBy columns to both ef_DeploymentAssessment and
 * ef_DeploymentGroup, and Down removes the same eight columns in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class deletedFieldsonGroups : DbMigration
    {
        public override void Up()
        {
            // None of the eight columns sets nullable: false, so existing rows are left with nulls
            // and need no default.
            AddColumn("dbo.ef_DeploymentAssessment", "CreatedOn", c => c.DateTime());
            AddColumn("dbo.ef_DeploymentAssessment", "CreatedBy", c => c.Guid());
            AddColumn("dbo.ef_DeploymentAssessment", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.ef_DeploymentAssessment", "DeletedBy", c => c.Guid());
            // These are the same four columns as above, now added to ef_DeploymentGroup.
            AddColumn("dbo.ef_DeploymentGroup", "CreatedOn", c => c.DateTime());
            AddColumn("dbo.ef_DeploymentGroup", "CreatedBy", c => c.Guid());
            AddColumn("dbo.ef_DeploymentGroup", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.ef_DeploymentGroup", "DeletedBy", c => c.Guid());
        }
        
        public override void Down()
        {
            // The drops mirror Up in reverse, table by table, and any values stored in these
            // columns are lost.
            DropColumn("dbo.ef_DeploymentGroup", "DeletedBy");
            DropColumn("dbo.ef_DeploymentGroup", "DeletedOn");
            DropColumn("dbo.ef_DeploymentGroup", "CreatedBy");
            DropColumn("dbo.ef_DeploymentGroup", "CreatedOn");
            DropColumn("dbo.ef_DeploymentAssessment", "DeletedBy");
            DropColumn("dbo.ef_DeploymentAssessment", "DeletedOn");
            DropColumn("dbo.ef_DeploymentAssessment", "CreatedBy");
            DropColumn("dbo.ef_DeploymentAssessment", "CreatedOn");
        }
    }
}
