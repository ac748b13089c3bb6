/*
 * Up adds a nullable GUID column DeploymentTemplateId to dbo.ef_PrivilegeAssessmentUser, so
 * existing rows get null; Down drops it with its data.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DeploymenttemplateId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_PrivilegeAssessmentUser", "DeploymentTemplateId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_PrivilegeAssessmentUser", "DeploymentTemplateId");
        }
    }
}
