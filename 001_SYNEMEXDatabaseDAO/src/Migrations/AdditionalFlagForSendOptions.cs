/*
 * Adds a required boolean SendAsPdf column to the automated report table, and Down removes it
 * again.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AdditionalFlagForSendOptions : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_AutomatedReport", "SendAsPdf", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            // Rolling back discards all stored SendAsPdf values, and reapplying Up does not
            // restore them.
            DropColumn("dbo.ef_AutomatedReport", "SendAsPdf");
        }
    }
}
