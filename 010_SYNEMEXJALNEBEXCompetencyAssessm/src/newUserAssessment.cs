namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed partial class newUserAssessment : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.AssessmentUsers",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AssessmentId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        AssignedDate = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            DropTable("dbo.AssessmentUsers");
        }
    }
}
