namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class dwAdditionalColumnsForNewAssessmentBuilder : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(dwAdditionalColumnsForNewAssessmentBuilder));
        
        string IMigrationMetadata.Id
        {
            get { return "202004301241014_dwAdditionalColumnsForNewAssessmentBuilder"; }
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
