namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class _20141303205AddVenue : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20141303205AddVenue));
        
        string IMigrationMetadata.Id
        {
            get { return "201503131639462_20141303205-AddVenue"; }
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
