namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class MSFSelfAssessmentFlag : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(MSFSelfAssessmentFlag));
        
        string IMigrationMetadata.Id
        {
            get { return "201908061009361_MSFSelfAssessmentFlag"; }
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
