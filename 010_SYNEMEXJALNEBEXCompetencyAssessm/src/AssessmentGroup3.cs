/*
 * Creates the dbo.AssessmentGroups table and links dbo.Assessments.Group to its Id by a cascading
 * foreign key. Down undoes these steps in reverse order.
 */
namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AssessmentGroup3 : DbMigration
    {
        public override void Up()
        {
            // The table must exist before the foreign key below can reference its Id primary key.
            CreateTable(
                "dbo.AssessmentGroups",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AssessmentTemplateId = c.Guid(nullable: false),
                        OwnerId = c.Guid(nullable: false),
                        DateCreated = c.DateTime(nullable: false),
                        State = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateIndex("dbo.Assessments", "Group");
            // Because cascadeDelete is set, deleting a group row also deletes every assessment
            // whose Group holds that Id.
            AddForeignKey("dbo.Assessments", "Group", "dbo.AssessmentGroups", "Id", cascadeDelete: true);
        }
        
        public override void Down()
        {
            // The key is dropped first, because the table it references cannot be dropped while
            // the key remains.
            DropForeignKey("dbo.Assessments", "Group", "dbo.AssessmentGroups");
            DropIndex("dbo.Assessments", new[] { "Group" });
            DropTable("dbo.AssessmentGroups");
        }
    }
}
