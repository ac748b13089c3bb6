namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed partial class OriginalFramework : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(OriginalFramework));
        
        string IMigrationMetadata.Id
        {
            get { return "201403040844272_OriginalFramework"; }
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
