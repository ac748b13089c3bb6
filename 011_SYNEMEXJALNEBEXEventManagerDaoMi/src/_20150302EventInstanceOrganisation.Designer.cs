namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class _20150302EventInstanceOrganisation : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20150302EventInstanceOrganisation));
        
        string IMigrationMetadata.Id
        {
            get { return "201503031421512_20150302-EventInstanceOrganisation"; }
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
