using System;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Utilities;
using System.Linq;
namespace SYNEMEX.Database.DAO.Migrations
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class MyUsersMigration : DbMigration, IMigrationMetadata
    {
        
        string IMigrationMetadata.Id
        {
            get { return "201502061108356_MyUsersMigration"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(MyUsersMigration));
        
        public override void Up()
        {
            CreateTable(
                "dbo.ef_ApplicationFeature",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ApplicationId = c.Guid(nullable: false),
                        FeatureId = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(),
                        UpdatedOn = c.DateTime(),
                        UpdatedBy = c.Guid(),
                        DeletedOn = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_ApplicationTemplate", t => t.ApplicationId)
                .ForeignKey("dbo.ef_FeatureTemplate", t => t.FeatureId)
                .Index(t => t.FeatureId)
                .Index(t => t.ApplicationId);
            
            CreateTable(
                "dbo.ef_ApplicationTemplate",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 75),
                        Description = c.String(maxLength: 800),
                        ApplicationPrefix = c.String(maxLength: 150),
                        ParentApplicationId = c.Guid(),
                        CreatedById = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                        UpdatedOn = c.DateTime(nullable: false),
                        ApplicationHeaderImageFileName = c.String(),
                        ApplicationTopMenuImageFileName = c.String(),
                        ApplicationLogoFileName = c.String(),
                        ApplicationIconFileName = c.String(),
                        ApplicationStyleFileName = c.String(),
                        ApplicationUrl = c.String(),
                        ActiveFrom = c.DateTime(),
                        CreatedBy = c.Guid(),
                        ActiveTo = c.DateTime(),
                        UpdatedBy = c.Guid(),
                        DeletedOn = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_FeatureTemplate",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 75),
                        Description = c.String(maxLength: 800),
                        CreatedById = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                        UpdatedOn = c.DateTime(nullable: false),
                        ActiveFrom = c.DateTime(),
                        CreatedBy = c.Guid(),
                        ActiveTo = c.DateTime(),
                        UpdatedBy = c.Guid(),
                        DeletedOn = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_ApplicationObject",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ApplicationId = c.Guid(nullable: false),
                        SystemObjectId = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(),
                        UpdatedOn = c.DateTime(),
                        UpdatedBy = c.Guid(),
                        DeletedOn = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_ApplicationTemplate", t => t.ApplicationId)
                .Index(t => t.ApplicationId);
            
            CreateTable(
                "dbo.ef_FeatureAttribute",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        AttributeName = c.String(nullable: false, maxLength: 100),
                        FeatureId = c.Guid(nullable: false),
                        AttributeDescription = c.String(maxLength: 100),
                        CreatedOn = c.DateTime(),
                        UpdatedOn = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_FeatureTemplate", t => t.FeatureId)
                .Index(t => t.FeatureId);
            
            CreateTable(
                "dbo.ef_OrganisationApplicationConfiguration",
                c => new
                    {
                        ApplicationId = c.Guid(nullable: false),
                        OrganisationId = c.Guid(nullable: false),
                        OrganisationConfiguration = c.String(),
                    })
                .PrimaryKey(t => new { t.OrganisationId, t.ApplicationId })
                .ForeignKey("dbo.ef_ApplicationTemplate", t => t.ApplicationId)
                .Index(t => t.ApplicationId);
            
            CreateTable(
                "dbo.ef_OrganisationLicence",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        FeatureId = c.Guid(nullable: false),
                        ApplicationId = c.Guid(),
                        ParentLicenceId = c.Guid(),
                        LicenceValue = c.String(maxLength: 100),
                        AttributeId = c.Guid(),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(),
                        UpdatedOn = c.DateTime(),
                        UpdatedBy = c.Guid(),
                        DeletedOn = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_ApplicationTemplate", t => t.ApplicationId)
                .ForeignKey("dbo.ef_FeatureAttribute", t => t.AttributeId)
                .ForeignKey("dbo.ef_FeatureTemplate", t => t.FeatureId)
                .Index(t => t.FeatureId)
                .Index(t => t.ApplicationId)
                .Index(t => t.AttributeId);
            
            CreateTable(
                "dbo.ef_OrganisationValidEmailDomain",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        Domain = c.String(),
                    })
                .PrimaryKey(t => t.Id)
                .Index(t => t.OrganisationId);
            
            CreateTable(
                "dbo.ef_UserLicence",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        FeatureId = c.Guid(nullable: false),
                        ApplicationId = c.Guid(),
                        UserId = c.Guid(),
                        LicenceValue = c.String(maxLength: 100),
                        AttributeId = c.Guid(),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(),
                        UpdatedOn = c.DateTime(),
                        UpdatedBy = c.Guid(),
                        DeletedOn = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_ApplicationTemplate", t => t.ApplicationId)
                .ForeignKey("dbo.ef_FeatureAttribute", t => t.AttributeId)
                .ForeignKey("dbo.ef_FeatureTemplate", t => t.FeatureId)
                .Index(t => t.FeatureId)
                .Index(t => t.AttributeId)
                .Index(t => t.ApplicationId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_UserLicence", "FeatureId", "dbo.ef_FeatureTemplate");
            DropForeignKey("dbo.ef_UserLicence", "AttributeId", "dbo.ef_FeatureAttribute");
            DropForeignKey("dbo.ef_UserLicence", "ApplicationId", "dbo.ef_ApplicationTemplate");
            DropForeignKey("dbo.ef_OrganisationLicence", "FeatureId", "dbo.ef_FeatureTemplate");
            DropForeignKey("dbo.ef_OrganisationLicence", "AttributeId", "dbo.ef_FeatureAttribute");
            DropForeignKey("dbo.ef_OrganisationLicence", "ApplicationId", "dbo.ef_ApplicationTemplate");
            DropForeignKey("dbo.ef_OrganisationApplicationConfiguration", "ApplicationId", "dbo.ef_ApplicationTemplate");
            DropForeignKey("dbo.ef_FeatureAttribute", "FeatureId", "dbo.ef_FeatureTemplate");
            DropForeignKey("dbo.ef_ApplicationObject", "ApplicationId", "dbo.ef_ApplicationTemplate");
            DropForeignKey("dbo.ef_ApplicationFeature", "FeatureId", "dbo.ef_FeatureTemplate");
            DropForeignKey("dbo.ef_ApplicationFeature", "ApplicationId", "dbo.ef_ApplicationTemplate");
            DropIndex("dbo.ef_UserLicence", new[] { "ApplicationId" });
            DropIndex("dbo.ef_UserLicence", new[] { "AttributeId" });
            DropIndex("dbo.ef_UserLicence", new[] { "FeatureId" });
            DropIndex("dbo.ef_OrganisationValidEmailDomain", new[] { "OrganisationId" });
            DropIndex("dbo.ef_OrganisationLicence", new[] { "AttributeId" });
            DropIndex("dbo.ef_OrganisationLicence", new[] { "ApplicationId" });
            DropIndex("dbo.ef_OrganisationLicence", new[] { "FeatureId" });
            DropIndex("dbo.ef_OrganisationApplicationConfiguration", new[] { "ApplicationId" });
            DropIndex("dbo.ef_FeatureAttribute", new[] { "FeatureId" });
            DropIndex("dbo.ef_ApplicationObject", new[] { "ApplicationId" });
            DropIndex("dbo.ef_ApplicationFeature", new[] { "ApplicationId" });
            DropIndex("dbo.ef_ApplicationFeature", new[] { "FeatureId" });
            DropTable("dbo.ef_UserLicence");
            DropTable("dbo.ef_OrganisationValidEmailDomain");
            DropTable("dbo.ef_OrganisationLicence");
            DropTable("dbo.ef_OrganisationApplicationConfiguration");
            DropTable("dbo.ef_FeatureAttribute");
            DropTable("dbo.ef_ApplicationObject");
            DropTable("dbo.ef_FeatureTemplate");
            DropTable("dbo.ef_ApplicationTemplate");
            DropTable("dbo.ef_ApplicationFeature");
        }
    }
}
