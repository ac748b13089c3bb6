/*
 * Creates a stored procedure that lists the users allocated to any assessment linked to a given
 * template id, and Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Create_GetAllocatedAssessmentUserIds_sp : DbMigration
    {
        public override void Up()
        {
            // The join reads ef_AssessmentLink, so that table must already exist, and distinct
            // returns each user once even when several links reach them.
            CreateStoredProcedure("GetStudentIdsByAssessmentTemplateId", p => new
                {
                    id = p.Int()
                },
                @"select distinct(userId) from tbl_AllocatedAssessmentsUsers a Inner Join 
                ef_AssessmentLink l on a.allocatedAssessmentId = l.AllocatedAssessmentId 
                where l.AssessmentTemplateid = @id");
        }
        
        public override void Down()
        {
            DropStoredProcedure("GetStudentIdsByAssessmentTemplateId");
        }
    }
}
