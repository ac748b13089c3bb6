/*
 * Schema migration that creates the AssessmentJobRoles table, whose rows pair a JobRole Guid with
 * an Assessment Guid under a store-generated Guid key. Down drops the table.
 */
namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AssessmentJobRole : DbMigration
    {
        public override void Up()
        {
            // No foreign keys or indexes are declared, so the two Guids are plain values to the
            // database.
            CreateTable(
                "dbo.AssessmentJobRoles",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        JobRole = c.Guid(nullable: false),
                        Assessment = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.AssessmentJobRoles");
        }
    }
}
