using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class _10112014FrameworkDefault : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_10112014FrameworkDefault));
        
        string IMigrationMetadata.Id
        {
            get { return "201411101337498_10112014-FrameworkDefault"; }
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
