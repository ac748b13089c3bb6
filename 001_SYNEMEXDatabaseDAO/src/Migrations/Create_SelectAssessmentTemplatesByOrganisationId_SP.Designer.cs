namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class Create_SelectAssessmentTemplatesByOrganisationId_SP : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Create_SelectAssessmentTemplatesByOrganisationId_SP));
        
        string IMigrationMetadata.Id
        {
            get { return "201506081430179_Create_SelectAssessmentTemplatesByOrganisationId_SP"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
