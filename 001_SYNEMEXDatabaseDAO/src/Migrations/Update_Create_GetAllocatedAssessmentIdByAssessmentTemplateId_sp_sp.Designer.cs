namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class Update_Create_GetAllocatedAssessmentIdByAssessmentTemplateId_sp_sp : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_Create_GetAllocatedAssessmentIdByAssessmentTemplateId_sp_sp));
        
        string IMigrationMetadata.Id
        {
            get { return "201508051057044_Update_Create_GetAllocatedAssessmentIdByAssessmentTemplateId_sp_sp"; }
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
