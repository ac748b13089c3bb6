/*
 * Adds the required columns LastEditedOn and Complete to dbo.ef_AutomatedReport.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class twoNewReportColumns : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_AutomatedReport", "LastEditedOn", c => c.DateTime(nullable: false));
            AddColumn("dbo.ef_AutomatedReport", "Complete", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // Down drops the columns in the reverse of the order Up added them.
            DropColumn("dbo.ef_AutomatedReport", "Complete");
            DropColumn("dbo.ef_AutomatedReport", "LastEditedOn");
        }
    }
}
