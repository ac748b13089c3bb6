/*
 * Redefines GetAllocatedAssessmentIdByAssessmentTemplateId so it returns only the
 * AllocatedAssessmentId column for a template id.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_Create_GetAllocatedAssessmentIdByAssessmentTemplateId_sp_sp : DbMigration
    {
        public override void Up()
        {
            // The drop has to run first, because creating a procedure under a name that already
            // exists fails.
            DropStoredProcedure("GetAllocatedAssessmentIdByAssessmentTemplateId");

            // Callers that read the result now get one column; AssessmentTemplateId is no longer
            // returned alongside it.
            CreateStoredProcedure(
                "GetAllocatedAssessmentIdByAssessmentTemplateId",
                p => new
                {
                    assessmentTemplateId = p.Int(),
                },
                @"SELECT AllocatedAssessmentId FROM AssessmentLink WHERE AssessmentTemplateId = @assessmentTemplateId"
            );
        }
        
        public override void Down()
        {
            DropStoredProcedure("GetAllocatedAssessmentIdByAssessmentTemplateId");

        }
    }
}
