/*
 * Schema migration that adds two scoring-band tables with identical band columns, one owned by an
 * allocated assessment and one by an assessment template; Down drops both and discards any stored
 * bands.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ScoringBands : DbMigration
    {
        public override void Up()
        {
            // Id is a database-generated Guid. The owner is a plain int column with no foreign key
            // or index declared here, so the database does not check it. From, To and the three
            // result fields are required ints, while Resource is a nullable string.
            CreateTable(
                "dbo.ef_AllocatedAssessmentScoringBand",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AllocatedAssessment = c.Int(nullable: false),
                        From = c.Int(nullable: false),
                        To = c.Int(nullable: false),
                        Resource = c.String(),
                        AssessmentResultType = c.Int(nullable: false),
                        AssessmentResultRangeType = c.Int(nullable: false),
                        AssessmentResultFunction = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Same shape as the table above, but owned by AssessmentTemplate instead.
            CreateTable(
                "dbo.ef_AssessmentTemplateScoringBand",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AssessmentTemplate = c.Int(nullable: false),
                        From = c.Int(nullable: false),
                        To = c.Int(nullable: false),
                        Resource = c.String(),
                        AssessmentResultType = c.Int(nullable: false),
                        AssessmentResultRangeType = c.Int(nullable: false),
                        AssessmentResultFunction = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Drops the tables in the reverse order of their creation.
            DropTable("dbo.ef_AssessmentTemplateScoringBand");
            DropTable("dbo.ef_AllocatedAssessmentScoringBand");
        }
    }
}
