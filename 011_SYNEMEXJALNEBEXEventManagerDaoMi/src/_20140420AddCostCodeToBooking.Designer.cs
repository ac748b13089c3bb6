namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class _20140420AddCostCodeToBooking : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(_20140420AddCostCodeToBooking));
        
        string IMigrationMetadata.Id
        {
            get { return "201504201252155_20140420-AddCostCodeToBooking"; }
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
