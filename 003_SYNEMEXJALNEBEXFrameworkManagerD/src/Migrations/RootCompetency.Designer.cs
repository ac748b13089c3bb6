using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class RootCompetency : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(RootCompetency));
        
        string IMigrationMetadata.Id
        {
            get { return "201407301237038_RootCompetency"; }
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
