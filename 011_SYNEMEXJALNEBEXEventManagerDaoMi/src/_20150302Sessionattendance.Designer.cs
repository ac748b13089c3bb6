namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class _20150302Sessionattendance : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20150302Sessionattendance));
        
        string IMigrationMetadata.Id
        {
            get { return "201503020852121_20150302-Sessionattendance"; }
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
