namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class _10221eventsIRO : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_10221eventsIRO));
        
        string IMigrationMetadata.Id
        {
            get { return "202102101554505_10221-eventsIRO"; }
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
