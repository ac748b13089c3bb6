/*
 * Replaces the SelectAssessmentTemplatesByOrganisationId stored procedure with one that searches
 * templates in an organisation and in all groups below it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Modify_SelectAssessmentTemplatesByOrganisationId_sp : DbMigration
    {
        public override void Up()
        {
            DropStoredProcedure("SelectAssessmentTemplatesByOrganisationId");
            // The recursive CTE starts at @OrganisationId and keeps adding groups whose parentId
            // is already in the set. The procedure then returns templates owned by any of these
            // groups whose name starts with @SearchCriteria.
            CreateStoredProcedure(
                    "SelectAssessmentTemplatesByOrganisationId",
                p => new
                {
                    OrganisationId = p.Int(),
                    SearchCriteria = p.String()
                },
                    @"WITH OrgHierarchy (id, parentId) AS (SELECT id, parentId FROM tbl_orgGroups 
                        WHERE id = @OrganisationId UNION ALL SELECT O.id, O.parentId FROM tbl_orgGroups O INNER JOIN OrgHierarchy P ON O.parentId = P.id) 
                        SELECT id  INTO #tempOrgs FROM OrgHierarchy
                        SELECT id, [name], [description] FROM [dbo].[tbl_assessmentTemplates] 
                        Where organisationId IN (Select id from #tempOrgs) And [name] like @SearchCriteria + '%'");
        }
        
        /// <summary>
        /// Reverting leaves the procedure from Up in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
