/*
 * Adds a non-nullable Guid ResourceId column to tbl_assessmentTemplates, and Down drops it again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_assesment_template_resourceId : DbMigration
    {
        public override void Up()
        {
            // nullable: false means every existing and new row must hold a value.
            AddColumn("dbo.tbl_assessmentTemplates", "ResourceId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.tbl_assessmentTemplates", "ResourceId");
        }
    }
}
