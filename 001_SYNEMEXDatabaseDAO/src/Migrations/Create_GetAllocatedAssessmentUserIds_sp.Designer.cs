namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class Create_GetAllocatedAssessmentUserIds_sp : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Create_GetAllocatedAssessmentUserIds_sp));
        
        string IMigrationMetadata.Id
        {
            get { return "201508190948195_Create_GetAllocatedAssessmentUserIds_sp"; }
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
