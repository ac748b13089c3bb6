using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class LevelDefault06112014 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(LevelDefault06112014));
        
        string IMigrationMetadata.Id
        {
            get { return "201411061705478_LevelDefault-06112014"; }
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
