/*
 * Adds the EmailForLater flag to email reminders, and Down removes it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class EmailMeForLaterReminderFlag : DbMigration
    {
        public override void Up()
        {
            // Nullable with no default, so existing reminder rows read null.
            AddColumn("dbo.ef_EmailReminder", "EmailForLater", c => c.Boolean());
        }

        public override void Down()
        {
            DropColumn("dbo.ef_EmailReminder", "EmailForLater");
        }
    }
}
