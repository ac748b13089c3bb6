/*
 * Up makes AssessmentId and GroupId on dbo.ef_Widget nullable, and Down makes both required again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdatedWidgetToAllowNullGroupAndAssessmentIds : DbMigration
    {
        public override void Up()
        {
            // The GroupId index is dropped before its column changes and is rebuilt on the same
            // column afterwards.
            DropIndex("dbo.ef_Widget", new[] { "GroupId" });
            AlterColumn("dbo.ef_Widget", "AssessmentId", c => c.Int());
            AlterColumn("dbo.ef_Widget", "GroupId", c => c.Guid());
            CreateIndex("dbo.ef_Widget", "GroupId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_Widget", new[] { "GroupId" });
            // This fails if any widget row still has a null GroupId or AssessmentId.
            AlterColumn("dbo.ef_Widget", "GroupId", c => c.Guid(nullable: false));
            AlterColumn("dbo.ef_Widget", "AssessmentId", c => c.Int(nullable: false));
            CreateIndex("dbo.ef_Widget", "GroupId");
        }
    }
}
