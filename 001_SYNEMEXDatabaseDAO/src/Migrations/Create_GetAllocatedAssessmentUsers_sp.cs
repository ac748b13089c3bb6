/*
 * Creates a stored procedure that returns how many distinct users are allocated to assessments
 * linked to a template id, and Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Create_GetAllocatedAssessmentUsers_sp : DbMigration
    {
        public override void Up()
        {
            // A user in two allocated assessments linked to the same template adds 1 to the count,
            // not 2.
            CreateStoredProcedure("GetStudentCountByAssessmentTemplateId", p => new
                {
                    id = p.Int()
                },
                @"select count(distinct(userId)) from tbl_AllocatedAssessmentsUsers a Inner Join 
                ef_AssessmentLink l on a.allocatedAssessmentId = l.AllocatedAssessmentId 
                where l.AssessmentTemplateid = @id");
        }
        
        public override void Down()
        {
            DropStoredProcedure("GetStudentCountByAssessmentTemplateId");
        }
    }
}
