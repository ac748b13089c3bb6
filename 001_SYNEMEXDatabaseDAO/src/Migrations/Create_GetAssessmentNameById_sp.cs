/*
 * Creates the stored procedure GetAssessmentNameById, which returns the Name of the
 * tbl_assessmentTemplates rows whose id matches, and drops it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Create_GetAssessmentNameById_sp : DbMigration
    {
        public override void Up()
        {
            // If no row has the given id, the procedure returns an empty result set, not an error.
            CreateStoredProcedure(
                "GetAssessmentNameById",
                p => new
                {
                    id = p.Int(),
                },
                @"SELECT [Name] From [dbo].[tbl_assessmentTemplates] Where id = @id "
            );
            
        }
        
        public override void Down()
        {
            DropStoredProcedure("GetAssessmentNameById");
        }
    }
}
