namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class _20150306Addenabledtoevent : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20150306Addenabledtoevent));
        
        string IMigrationMetadata.Id
        {
            get { return "201503061435010_20150306-Addenabledtoevent"; }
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
