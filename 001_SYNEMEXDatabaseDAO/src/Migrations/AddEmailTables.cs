namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class AddEmailTables : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_TriggeredEmailHistory",
                c => new
                    {
                        TriggeredEmailId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        CorrelationData = c.String(nullable: false, maxLength: 128),
                        Date = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => new { t.TriggeredEmailId, t.UserId, t.CorrelationData })
                .ForeignKey("dbo.ef_TriggeredEmail", t => t.TriggeredEmailId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.TriggeredEmailId)
                .Index(t => t.UserId);
            
            CreateTable(
                "dbo.ef_TriggeredEmail",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        ProviderId = c.Guid(),
                        Name = c.String(),
                        Account = c.String(),
                        PopulationTypeSQL = c.String(storeType: "ntext"),
                        MinimumDelay = c.Int(),
                        CreatedByUserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        ModifiedDate = c.DateTime(),
                        ModifiedByUserId = c.Guid(),
                        DeletedDate = c.DateTime(),
                        DeletedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_EmailProvider", t => t.ProviderId)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId)
                .Index(t => t.ProviderId);
            
            CreateTable(
                "dbo.ef_EmailProvider",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(),
                        ProviderType = c.String(),
                        Priority = c.Int(nullable: false),
                        IsArchived = c.Boolean(nullable: false),
                        IsDeleted = c.Boolean(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        CreatedByUserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        ModifiedDate = c.DateTime(),
                        ModifiedByUserId = c.Guid(),
                        DeletedDate = c.DateTime(),
                        DeletedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .Index(t => t.OrganisationId);
            
            CreateTable(
                "dbo.ef_EmailOverrideProviderProperty",
                c => new
                    {
                        PropertyId = c.Guid(nullable: false, identity: true),
                        EmailOverrideId = c.Guid(nullable: false),
                        PropertyName = c.String(nullable: false, maxLength: 255),
                        EmailProviderId = c.Guid(nullable: false),
                        PropertyValue = c.String(maxLength: 2000),
                        CreatedByUserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        ModifiedDate = c.DateTime(),
                        ModifiedByUserId = c.Guid(),
                        DeletedDate = c.DateTime(),
                        DeletedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.PropertyId, t.EmailOverrideId, t.PropertyName })
                .ForeignKey("dbo.ef_EmailOverride", t => t.EmailOverrideId)
                .ForeignKey("dbo.ef_EmailProvider", t => t.EmailProviderId)
                .Index(t => t.EmailOverrideId)
                .Index(t => t.EmailProviderId);
            
            CreateTable(
                "dbo.ef_EmailOverride",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(maxLength: 255),
                        OrganisationId = c.Guid(nullable: false),
                        ProviderId = c.Guid(),
                        EmailEventType = c.String(),
                        EmailEventName = c.String(),
                        CorrelationData = c.String(),
                        Subject = c.String(),
                        Body = c.String(),
                        CreatedByUserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        ModifiedDate = c.DateTime(),
                        ModifiedByUserId = c.Guid(),
                        DeletedDate = c.DateTime(),
                        DeletedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.OrganisationId)
                .ForeignKey("dbo.ef_EmailProvider", t => t.ProviderId)
                .Index(t => t.OrganisationId)
                .Index(t => t.ProviderId);
            
            CreateTable(
                "dbo.ef_EmailProviderProperty",
                c => new
                    {
                        PropertyId = c.Guid(nullable: false, identity: true),
                        EmailProviderId = c.Guid(nullable: false),
                        PropertyName = c.String(nullable: false, maxLength: 255),
                        PropertyValue = c.String(maxLength: 2000),
                        CreatedByUserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        ModifiedDate = c.DateTime(),
                        ModifiedByUserId = c.Guid(),
                        DeletedDate = c.DateTime(),
                        DeletedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.PropertyId, t.EmailProviderId, t.PropertyName })
                .ForeignKey("dbo.ef_EmailProvider", t => t.EmailProviderId)
                .Index(t => t.EmailProviderId);
            
            CreateTable(
                "dbo.ef_TriggeredEmailProviderProperty",
                c => new
                    {
                        PropertyId = c.Guid(nullable: false, identity: true),
                        TriggeredEmailId = c.Guid(nullable: false),
                        PropertyName = c.String(nullable: false, maxLength: 255),
                        EmailProviderId = c.Guid(nullable: false),
                        PropertyValue = c.String(maxLength: 2000),
                        CreatedByUserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        ModifiedDate = c.DateTime(),
                        ModifiedByUserId = c.Guid(),
                        DeletedDate = c.DateTime(),
                        DeletedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => new { t.PropertyId, t.TriggeredEmailId, t.PropertyName })
                .ForeignKey("dbo.ef_EmailProvider", t => t.EmailProviderId)
                .ForeignKey("dbo.ef_TriggeredEmail", t => t.TriggeredEmailId)
                .Index(t => t.TriggeredEmailId)
                .Index(t => t.EmailProviderId);
            
            CreateTable(
                "dbo.ef_TriggeredEmailTrigger",
                c => new
                    {
                        TriggeredEmailId = c.Guid(nullable: false),
                        TriggeredEmailTriggerId = c.Guid(nullable: false),
                        EntityKey = c.String(),
                        CurrentState = c.Int(nullable: false),
                        EntityType = c.String(),
                        NextState = c.Int(),
                        ExpirationDate = c.DateTime(),
                        CreatedByUserId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(nullable: false),
                        ModifiedDate = c.DateTime(),
                        ModifiedByUserId = c.Guid(),
                        DeletedDate = c.DateTime(),
                        DeletedByUserId = c.Guid(),
                    })
                .PrimaryKey(t => t.TriggeredEmailTriggerId)
                .ForeignKey("dbo.ef_TriggeredEmail", t => t.TriggeredEmailId)
                .Index(t => t.TriggeredEmailId);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_TriggeredEmailHistory", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_TriggeredEmailHistory", "TriggeredEmailId", "dbo.ef_TriggeredEmail");
            DropForeignKey("dbo.ef_TriggeredEmailTrigger", "TriggeredEmailId", "dbo.ef_TriggeredEmail");
            DropForeignKey("dbo.ef_TriggeredEmail", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_TriggeredEmail", "ProviderId", "dbo.ef_EmailProvider");
            DropForeignKey("dbo.ef_TriggeredEmailProviderProperty", "TriggeredEmailId", "dbo.ef_TriggeredEmail");
            DropForeignKey("dbo.ef_TriggeredEmailProviderProperty", "EmailProviderId", "dbo.ef_EmailProvider");
            DropForeignKey("dbo.ef_EmailProviderProperty", "EmailProviderId", "dbo.ef_EmailProvider");
            DropForeignKey("dbo.ef_EmailOverrideProviderProperty", "EmailProviderId", "dbo.ef_EmailProvider");
            DropForeignKey("dbo.ef_EmailOverrideProviderProperty", "EmailOverrideId", "dbo.ef_EmailOverride");
            DropForeignKey("dbo.ef_EmailOverride", "ProviderId", "dbo.ef_EmailProvider");
            DropForeignKey("dbo.ef_EmailOverride", "OrganisationId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_EmailProvider", "OrganisationId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_TriggeredEmailTrigger", new[] { "TriggeredEmailId" });
            DropIndex("dbo.ef_TriggeredEmailProviderProperty", new[] { "EmailProviderId" });
            DropIndex("dbo.ef_TriggeredEmailProviderProperty", new[] { "TriggeredEmailId" });
            DropIndex("dbo.ef_EmailProviderProperty", new[] { "EmailProviderId" });
            DropIndex("dbo.ef_EmailOverride", new[] { "ProviderId" });
            DropIndex("dbo.ef_EmailOverride", new[] { "OrganisationId" });
            DropIndex("dbo.ef_EmailOverrideProviderProperty", new[] { "EmailProviderId" });
            DropIndex("dbo.ef_EmailOverrideProviderProperty", new[] { "EmailOverrideId" });
            DropIndex("dbo.ef_EmailProvider", new[] { "OrganisationId" });
            DropIndex("dbo.ef_TriggeredEmail", new[] { "ProviderId" });
            DropIndex("dbo.ef_TriggeredEmail", new[] { "OrganisationId" });
            DropIndex("dbo.ef_TriggeredEmailHistory", new[] { "UserId" });
            DropIndex("dbo.ef_TriggeredEmailHistory", new[] { "TriggeredEmailId" });
            DropTable("dbo.ef_TriggeredEmailTrigger");
            DropTable("dbo.ef_TriggeredEmailProviderProperty");
            DropTable("dbo.ef_EmailProviderProperty");
            DropTable("dbo.ef_EmailOverride");
            DropTable("dbo.ef_EmailOverrideProviderProperty");
            DropTable("dbo.ef_EmailProvider");
            DropTable("dbo.ef_TriggeredEmail");
            DropTable("dbo.ef_TriggeredEmailHistory");
        }
    }
}
