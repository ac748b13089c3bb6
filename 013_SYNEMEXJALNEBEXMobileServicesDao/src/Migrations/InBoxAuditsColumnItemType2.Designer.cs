namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.0.2-21211")]
    public sealed partial class InBoxAuditsColumnItemType2 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InBoxAuditsColumnItemType2));
        
        string IMigrationMetadata.Id
        {
            get { return "201403171632239_InBoxAuditsColumnItemType2"; }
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
