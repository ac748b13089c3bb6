namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class _201513031239TrainingProvider : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_201513031239TrainingProvider));
        
        string IMigrationMetadata.Id
        {
            get { return "201503131239491_20151303-1239-TrainingProvider"; }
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
