namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class UpdateSelectAssessmentTemplatesByOrganisationId : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(UpdateSelectAssessmentTemplatesByOrganisationId));
        
        string IMigrationMetadata.Id
        {
            get { return "201507150621533_UpdateSelectAssessmentTemplatesByOrganisationId"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            DropStoredProcedure("SelectAssessmentTemplatesByOrganisationId");
            
            CreateStoredProcedure(
                "SelectAssessmentTemplatesByOrganisationId", 
                p => new
                    {
                        organisationId = p.Int(),
                        SearchCriteria = p.String(),
                    },
                body:
                    @"SELECT id, [name], [description] FROM [dbo].[tbl_assessmentTemplates] Where organisationId = @organisationId And [name] like @SearchCriteria + '%'"
            );
            
        }
        
        public override void Down()
        {
            DropStoredProcedure("SelectAssessmentTemplatesByOrganisationId");
        }
    }
}
