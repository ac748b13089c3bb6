namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class EventBooking_model_added1 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EventBooking_model_added1));
        
        public override void Up()
        {
            AddColumn("dbo.EventBookings", "GroupBookingId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.EventBookings", "GroupBookingId");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201503271606059_EventBooking_model_added1"; }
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
