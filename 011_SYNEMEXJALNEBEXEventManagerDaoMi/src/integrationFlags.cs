/*
 * Adds integration fields: an optional training provider name and a required records-sent flag on
 * event instances, plus a required IntegrationId Guid on session attendances.
 */
namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class integrationFlags : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.EventInstances", "TrainingProviderName", c => c.String());
            AddColumn("dbo.EventInstances", "TrainingRecordsSent", c => c.Boolean(nullable: false));
            AddColumn("dbo.SessionAttendances", "IntegrationId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            // Drops the columns in the reverse order to the one Up added them.
            DropColumn("dbo.SessionAttendances", "IntegrationId");
            DropColumn("dbo.EventInstances", "TrainingRecordsSent");
            DropColumn("dbo.EventInstances", "TrainingProviderName");
        }
    }
}
