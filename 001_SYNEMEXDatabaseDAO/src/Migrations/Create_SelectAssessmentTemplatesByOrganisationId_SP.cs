/*
 * Schema step that creates a stored procedure returning the id, name and description of the
 * assessment templates for one organisation id, and drops it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Create_SelectAssessmentTemplatesByOrganisationId_SP : DbMigration
    {
        public override void Up()
        {
            // The parameter named organisationId here is the @organisationId used inside the SQL
            // body.
            CreateStoredProcedure(
                "SelectAssessmentTemplatesByOrganisationId",
                p => new
                    {
                        organisationId = p.Int(),
                    },
                @"SELECT id, [name], [description] FROM [dbo].[tbl_assessmentTemplates] Where organisationId = @organisationId"
                );
            
        }
        
        public override void Down()
        {
            DropStoredProcedure("SelectAssessmentTemplatesByOrganisationId");
        }
    }
}
