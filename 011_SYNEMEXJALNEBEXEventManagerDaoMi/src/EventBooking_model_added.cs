namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class EventBooking_model_added : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EventBooking_model_added));
        
        public override void Up()
        {
            CreateTable(
                "dbo.EventBookings",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        SpectatorId = c.Guid(nullable: false),
                        EventInstanceId = c.Guid(nullable: false),
                        PricingComponentInstanceId = c.Guid(),
                        AmountOfTickets = c.Int(nullable: false),
                        AppliedDiscount = c.Int(nullable: false),
                        LinkerId = c.Guid(nullable: false),
                        CreatorId = c.Guid(nullable: false),
                        LinkedAt = c.DateTime(nullable: false),
                        ModifiedAt = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.EventInstances", t => t.EventInstanceId)
                .Index(t => t.EventInstanceId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EventBookings", "EventInstanceId", "dbo.EventInstances");
            DropIndex("dbo.EventBookings", new[] { "EventInstanceId" });
            DropTable("dbo.EventBookings");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201503271504060_EventBooking_model_added"; }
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
