namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class CreateEventTables : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.EventCertificates",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Agency = c.String(maxLength: 300),
                        Number = c.String(nullable: false, maxLength: 100),
                        PollingLocation = c.String(maxLength: 300),
                        EventInstanceId = c.Guid(nullable: false),
                        When = c.DateTime(),
                        SubmitterId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.EventInstances", t => t.EventInstanceId, cascadeDelete: true)
                .Index(t => t.EventInstanceId);
            
            CreateTable(
                "dbo.EventInstances",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        EventTypeCode = c.String(nullable: false, maxLength: 75),
                        ManagerId = c.Guid(nullable: false),
                        Note = c.String(maxLength: 500),
                        RaceHelperId = c.Guid(),
                        SessionLength = c.Int(nullable: false),
                        StatusId = c.Guid(),
                        Location = c.String(maxLength: 1000),
                        LongerDistanceTypeCount = c.Int(nullable: false),
                        MaleRiderCount = c.Int(nullable: false),
                        ShorterDistanceTypeCount = c.Int(nullable: false),
                        FinancialReportReceivedBySYNEMEX = c.String(maxLength: 1000),
                        CheckAmount1 = c.String(maxLength: 1000),
                        IsCertificateReceivedBySYNEMEX = c.Boolean(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        IsFinancialReportReceivedBySYNEMEX = c.Boolean(nullable: false),
                        UseMetric = c.Boolean(nullable: false),
                        SubmitDateUtc = c.DateTime(),
                        DeletedById = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.EventFinancials",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ClickInFee1 = c.Decimal(nullable: false, precision: 18, scale: 2),
                        IsACERange = c.Boolean(),
                        IncomeFromOf = c.String(maxLength: 1000),
                        EventInstanceId = c.Guid(nullable: false),
                        WhenAdded = c.DateTime(),
                        AddedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.EventInstances", t => t.EventInstanceId, cascadeDelete: true)
                .Index(t => t.EventInstanceId);
            
            CreateTable(
                "dbo.EventSessions",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        SessionStartTime = c.DateTime(nullable: false),
                        SessionEndTime = c.DateTime(nullable: false),
                        SessionCreatedUtc = c.DateTime(),
                        SessionCreatedBy = c.Guid(),
                        EventInstanceId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.EventInstances", t => t.EventInstanceId, cascadeDelete: true)
                .Index(t => t.EventInstanceId);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.EventSessions", "EventInstanceId", "dbo.EventInstances");
            DropForeignKey("dbo.EventFinancials", "EventInstanceId", "dbo.EventInstances");
            DropForeignKey("dbo.EventCertificates", "EventInstanceId", "dbo.EventInstances");
            DropIndex("dbo.EventSessions", new[] { "EventInstanceId" });
            DropIndex("dbo.EventFinancials", new[] { "EventInstanceId" });
            DropIndex("dbo.EventCertificates", new[] { "EventInstanceId" });
            DropTable("dbo.EventSessions");
            DropTable("dbo.EventFinancials");
            DropTable("dbo.EventInstances");
            DropTable("dbo.EventCertificates");
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201502261729020_20142602-Initial"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(CreateEventTables));
    }
}
