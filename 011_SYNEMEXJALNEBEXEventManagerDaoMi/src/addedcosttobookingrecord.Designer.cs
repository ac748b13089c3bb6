namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class addedcosttobookingrecord : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(addedcosttobookingrecord));
        
        string IMigrationMetadata.Id
        {
            get { return "201504170815134_added cost to booking record"; }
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
