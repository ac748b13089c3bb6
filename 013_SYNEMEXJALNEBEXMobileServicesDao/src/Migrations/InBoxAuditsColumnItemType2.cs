/*
 * Replaces the MailBoxItemId column of InBoxAudits with a non-nullable Guid AuditedId. No values
 * are copied between the two columns, so either direction loses the data held in the dropped
 * column.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InBoxAuditsColumnItemType2 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.InBoxAudits", "AuditedId", c => c.Guid(nullable: false));
            DropColumn("dbo.InBoxAudits", "MailBoxItemId");
        }
        
        public override void Down()
        {
            AddColumn("dbo.InBoxAudits", "MailBoxItemId", c => c.Guid(nullable: false));
            DropColumn("dbo.InBoxAudits", "AuditedId");
        }
    }
}
