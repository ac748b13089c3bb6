/*
 * Adds the Activated and JobId columns to ef_AutomatedReport in Up; Down drops them in the reverse
 * order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Hangfire_data_for_auto_reports : DbMigration
    {
        public override void Up()
        {
            // Activated cannot be null, so EF gives it a default and existing rows read false.
            AddColumn("dbo.ef_AutomatedReport", "Activated", c => c.Boolean(nullable: false));
            // JobId is nullable and limited to 30 characters.
            AddColumn("dbo.ef_AutomatedReport", "JobId", c => c.String(maxLength: 30));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_AutomatedReport", "JobId");
            DropColumn("dbo.ef_AutomatedReport", "Activated");
        }
    }
}
