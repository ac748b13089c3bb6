/*
 * Splits the automated-report table from its dashboard: the report no longer shares its key with
 * one, and instead gets its own DashboardId link. It also adds OrganisationId, plus a UserId tied
 * to aspnet_Users. Down reverses each step in the opposite order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Additional_Report_Properties : DbMigration
    {
        public override void Up()
        {
            // The old key and its index on Id are removed first, so a report's Id no longer has to
            // equal a dashboard's Id before the new DashboardId link is added.
            DropForeignKey("dbo.ef_AutomatedReport", "Id", "dbo.ef_Dashboard");
            DropIndex("dbo.ef_AutomatedReport", new[] { "Id" });
            AddColumn("dbo.ef_AutomatedReport", "OrganisationId", c => c.Int(nullable: false));
            AddColumn("dbo.ef_AutomatedReport", "DashboardId", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_AutomatedReport", "UserId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_AutomatedReport", "DashboardId");
            CreateIndex("dbo.ef_AutomatedReport", "UserId");
            AddForeignKey("dbo.ef_AutomatedReport", "UserId", "dbo.aspnet_Users", "UserId");
            AddForeignKey("dbo.ef_AutomatedReport", "DashboardId", "dbo.ef_Dashboard", "Id");
        }
        
        public override void Down()
        {
            // Undoes Up in the opposite order: first keys, then indexes, then columns, and only
            // then are the old Id index and key rebuilt.
            DropForeignKey("dbo.ef_AutomatedReport", "DashboardId", "dbo.ef_Dashboard");
            DropForeignKey("dbo.ef_AutomatedReport", "UserId", "dbo.aspnet_Users");
            DropIndex("dbo.ef_AutomatedReport", new[] { "UserId" });
            DropIndex("dbo.ef_AutomatedReport", new[] { "DashboardId" });
            DropColumn("dbo.ef_AutomatedReport", "UserId");
            DropColumn("dbo.ef_AutomatedReport", "DashboardId");
            DropColumn("dbo.ef_AutomatedReport", "OrganisationId");
            CreateIndex("dbo.ef_AutomatedReport", "Id");
            AddForeignKey("dbo.ef_AutomatedReport", "Id", "dbo.ef_Dashboard", "Id");
        }
    }
}
