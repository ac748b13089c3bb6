namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class _16032015EventResource : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_16032015EventResource));
        
        string IMigrationMetadata.Id
        {
            get { return "201503161002358_16032015-EventResource"; }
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
