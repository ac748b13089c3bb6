namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class newColumnSendOnReportScheduleinReport : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(newColumnSendOnReportScheduleinReport));
        
        string IMigrationMetadata.Id
        {
            get { return "201511041432510_newColumnSendOnReportScheduleinReport"; }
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
            DropForeignKey("dbo.ef_ReportSchedule", "AutomatedReport_Id", "dbo.ef_AutomatedReport");
            DropIndex("dbo.ef_ReportSchedule", new[] { "AutomatedReport_Id" });
            AddColumn("dbo.ef_AutomatedReport", "SendOn", c => c.Int(nullable: false));
            DropTable("dbo.ef_ReportSchedule");
        }
        
        public override void Down()
        {
            CreateTable(
                "dbo.ef_ReportSchedule",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        ScheduleType = c.Int(nullable: false),
                        DateOrDay = c.Int(nullable: false),
                        CreatedDate = c.DateTime(),
                        ModifiedDate = c.DateTime(),
                        CreatedById = c.Guid(),
                        AutomatedReport_Id = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            DropColumn("dbo.ef_AutomatedReport", "SendOn");
            CreateIndex("dbo.ef_ReportSchedule", "AutomatedReport_Id");
            AddForeignKey("dbo.ef_ReportSchedule", "AutomatedReport_Id", "dbo.ef_AutomatedReport", "Id");
        }
    }
}
