/*
 * Adds two nullable string columns for email subject lines to dbo.ef_ApplicationTemplate on
 * upgrade and drops them on downgrade; existing rows get null subjects.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ApplicationEmailSubjects : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_ApplicationTemplate", "ForgottenEmailSubject", c => c.String());
            AddColumn("dbo.ef_ApplicationTemplate", "PasswordResetEmailSubject", c => c.String());
        }
        
        public override void Down()
        {
            // Columns are dropped in the reverse order of Up.
            DropColumn("dbo.ef_ApplicationTemplate", "PasswordResetEmailSubject");
            DropColumn("dbo.ef_ApplicationTemplate", "ForgottenEmailSubject");
        }
    }
}
