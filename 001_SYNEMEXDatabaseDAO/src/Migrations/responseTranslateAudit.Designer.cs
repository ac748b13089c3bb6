namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class responseTranslateAudit : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(responseTranslateAudit));
        
        string IMigrationMetadata.Id
        {
            get { return "202003181014056_responseTranslateAudit"; }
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
