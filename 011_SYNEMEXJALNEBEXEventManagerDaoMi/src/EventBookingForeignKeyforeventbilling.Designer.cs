namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class EventBookingForeignKeyforeventbilling : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EventBookingForeignKeyforeventbilling));
        
        string IMigrationMetadata.Id
        {
            get { return "201507081312115_EventBooking Foreign Key for event billing"; }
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
