namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed partial class newColumnInboxart : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(newColumnInboxart));
        
        string IMigrationMetadata.Id
        {
            get { return "201403180944527_newColumnInboxart"; }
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
