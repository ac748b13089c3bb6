using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.Database.DAO.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class AddDashboardObjects : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddDashboardObjects));

        string IMigrationMetadata.Id
        {
            get { return "201506050855500_AddDashboardObjects"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            CreateTable(
                "dbo.ef_DashboardUser",
                c => new
                {
                    Id = c.Guid(nullable: false, identity: true),
                    DashboardId = c.Guid(nullable: false),
                    UserId = c.Guid(nullable: false),
                    CreatedDate = c.DateTime(),
                    CreatedById = c.Guid(),
                    ModifiedDate = c.DateTime(),
                    ModifiedById = c.Guid(),
                    SubmitDate = c.DateTime(),
                    SubmitById = c.Guid(),
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Dashboard", t => t.DashboardId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.DashboardId)
                .Index(t => t.UserId);
            
            CreateTable(
                "dbo.ef_Dashboard",
                c => new
                {
                    Id = c.Guid(nullable: false, identity: true),
                    ApplicationId = c.Int(nullable: false),
                    SiteId = c.Int(nullable: false),
                    Description = c.String(nullable: false, maxLength: 1000, unicode: false),
                    Name = c.String(nullable: false, maxLength: 75, unicode: false),
                    State = c.Int(nullable: false),
                    CreatedDate = c.DateTime(),
                    CreatedById = c.Guid(),
                    ModifiedDate = c.DateTime(),
                    ModifiedById = c.Guid(),
                    SubmitDate = c.DateTime(),
                    SubmitById = c.Guid(),
                })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_Widget",
                c => new
                {
                    Id = c.Guid(nullable: false, identity: true),
                    XPosition = c.Int(nullable: false),
                    InteractionId = c.String(nullable: false, maxLength: 50, unicode: false),
                    DashboardId = c.Guid(nullable: false),
                    GroupId = c.Guid(nullable: false),
                    Width = c.Byte(nullable: false),
                    Height = c.Byte(nullable: false),
                    Type = c.Byte(nullable: false),
                    YPosition = c.Int(nullable: false),
                    CreatedDate = c.DateTime(),
                    CreatedById = c.Guid(),
                    ModifiedDate = c.DateTime(),
                    ModifiedById = c.Guid(),
                    SubmitDate = c.DateTime(),
                    SubmitById = c.Guid(),
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Dashboard", t => t.DashboardId)
                .ForeignKey("dbo.ef_Organisation", t => t.GroupId)
                .ForeignKey("dbo.ef_Interaction", t => t.InteractionId)
                .Index(t => t.InteractionId)
                .Index(t => t.DashboardId)
                .Index(t => t.GroupId);
            
            CreateTable(
                "dbo.ef_Interaction",
                c => new
                {
                    Id = c.String(nullable: false, maxLength: 50, unicode: false),
                    ApplicationId = c.Int(nullable: false),
                    Description = c.String(nullable: false, maxLength: 1000, unicode: false),
                    Name = c.String(nullable: false, maxLength: 100, unicode: false),
                    Token = c.String(nullable: false, maxLength: 50, unicode: false),
                    CreatedDate = c.DateTime(),
                    CreatedById = c.Guid(),
                    SubmitDate = c.DateTime(),
                    SubmitById = c.Guid(),
                })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.ef_InteractionOption",
                c => new
                {
                    Id = c.String(nullable: false, maxLength: 50, unicode: false),
                    InteractionId = c.String(nullable: false, maxLength: 50, unicode: false),
                    ActionType = c.Int(nullable: false),
                    Source = c.String(maxLength: 8000, unicode: false),
                    Title = c.String(maxLength: 500, unicode: false),
                    Status = c.Byte(nullable: false),
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Interaction", t => t.InteractionId)
                .Index(t => t.InteractionId);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_InteractionOption", "InteractionId", "dbo.ef_Interaction");
            DropForeignKey("dbo.ef_DashboardUser", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_DashboardUser", "DashboardId", "dbo.ef_Dashboard");
            DropForeignKey("dbo.ef_Widget", "InteractionId", "dbo.ef_Interaction");
            DropForeignKey("dbo.ef_Widget", "GroupId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_Widget", "DashboardId", "dbo.ef_Dashboard");
            DropIndex("dbo.ef_InteractionOption", new[] { "InteractionId" });
            DropIndex("dbo.ef_Widget", new[] { "GroupId" });
            DropIndex("dbo.ef_Widget", new[] { "DashboardId" });
            DropIndex("dbo.ef_Widget", new[] { "InteractionId" });
            DropIndex("dbo.ef_DashboardUser", new[] { "UserId" });
            DropIndex("dbo.ef_DashboardUser", new[] { "DashboardId" });
            DropTable("dbo.ef_InteractionOption");
            DropTable("dbo.ef_Interaction");
            DropTable("dbo.ef_Widget");
            DropTable("dbo.ef_Dashboard");
            DropTable("dbo.ef_DashboardUser");
        }
    }
}
