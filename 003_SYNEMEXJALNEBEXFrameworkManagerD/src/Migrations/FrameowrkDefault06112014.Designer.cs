using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class FrameowrkDefault06112014 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(FrameowrkDefault06112014));
        
        string IMigrationMetadata.Id
        {
            get { return "201411061410527_FrameowrkDefault-06112014"; }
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
