/*
 * Creates the stored procedure GetAllocatedAssessmentIdByAssessmentTemplateId, which returns
 * AssessmentTemplateId and AllocatedAssessmentId pairs from AssessmentLink for one template id,
 * and drops it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Create_GetAllocatedAssessmentIdByAssessmentTemplateId_sp : DbMigration
    {
        public override void Up()
        {
            // p.Int() becomes an int parameter named @assessmentTemplateId, the name the query
            // body uses; renaming one without the other breaks the procedure.
            CreateStoredProcedure(
                "GetAllocatedAssessmentIdByAssessmentTemplateId",
                p => new
                    {
                        assessmentTemplateId = p.Int(),
                    },
                @"SELECT AssessmentTemplateId, AllocatedAssessmentId FROM AssessmentLink WHERE AssessmentTemplateId = @assessmentTemplateId"
            );
            
        }
        
        public override void Down()
        {
            DropStoredProcedure("GetAllocatedAssessmentIdByAssessmentTemplateId");
        }
    }
}
