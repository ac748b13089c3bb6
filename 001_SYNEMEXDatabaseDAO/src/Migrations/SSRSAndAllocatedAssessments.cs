/*
 * Up stores reports in an ef_Report table and links them to aspnet_Roles through an ef_ReportRole
 * join table, then runs an embedded SQL script for the allocated assessments table. Down removes
 * the foreign keys, indexes and both report tables.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.IO;
    using System.Reflection;

    public partial class SSRSAndAllocatedAssessments : DbMigration
    {
        public override void Up()
        {
            // The composite key on ReportId and RoleId lets a role be linked to a given report
            // only once, and each key column also gets its own index.
            CreateTable(
                "dbo.ef_ReportRole",
                c => new
                    {
                        ReportId = c.Guid(nullable: false),
                        RoleId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.ReportId, t.RoleId })
                .ForeignKey("dbo.ef_Report", t => t.ReportId)
                .ForeignKey("dbo.aspnet_Roles", t => t.RoleId)
                .Index(t => t.ReportId)
                .Index(t => t.RoleId);
            
            // identity: true lets the database generate the Guid Id on insert; the boolean and
            // integer columns are required, while the string columns allow null.
            CreateTable(
                "dbo.ef_Report",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ReportName = c.String(),
                        Path = c.String(),
                        Server = c.String(),
                        Parameters = c.String(),
                        DisplayInNavBar = c.Boolean(nullable: false),
                        DisplayOnHome = c.Boolean(nullable: false),
                        HasPrint = c.Boolean(nullable: false),
                        HasExport = c.Boolean(nullable: false),
                        DisplayOrder = c.Int(nullable: false),
                        AllowUserOrganization = c.Boolean(nullable: false),
                        AllowUserDashboard = c.Boolean(nullable: false),
                        OnClickEvent = c.String(),
                    })
                .PrimaryKey(t => t.Id);

            // If no embedded resource has exactly this name, the stream is null and the
            // StreamReader constructor throws, so Up fails.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SYNEMEX.Database.DAO.Migrations.Tables.dbo.tbl_allocatedAssessments.sql"))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    // The whole script text is passed as a single Sql operation.
                    Sql(reader.ReadToEnd());
                }
            }
        }
        
        public override void Down()
        {
            // Foreign keys go first so neither table is still referenced when it is dropped.
            DropForeignKey("dbo.ef_ReportRole", "RoleId", "dbo.aspnet_Roles");
            DropForeignKey("dbo.ef_ReportRole", "ReportId", "dbo.ef_Report");
            DropIndex("dbo.ef_ReportRole", new[] { "RoleId" });
            DropIndex("dbo.ef_ReportRole", new[] { "ReportId" });
            DropTable("dbo.ef_Report");
            DropTable("dbo.ef_ReportRole");
        }
    }
}
