/*
 * Creates and drops the ef_EndOfAssessmentOption table, which holds a download count and four
 * print flags keyed by a database-generated Guid. The updateeoao migration later adds DeploymentId
 * to this table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EOAO636 : DbMigration
    {
        public override void Up()
        {
            // Every column is non-nullable, so each insert must supply the count and all four
            // flags.
            CreateTable(
                "dbo.ef_EndOfAssessmentOption",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        NumberOfResourcesDownloaded = c.Int(nullable: false),
                        PrintSummaryReport = c.Boolean(nullable: false),
                        PrintResource = c.Boolean(nullable: false),
                        PrintGridParticipant = c.Boolean(nullable: false),
                        PrintEventSummaryParticipant = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_EndOfAssessmentOption");
        }
    }
}
