/*
 * Adds a nullable string LinkedItemId and a non-nullable int LinkedType to the email log table;
 * Down drops both in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LogLinkedItem : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_EmailLog", "LinkedItemId", c => c.String());
            AddColumn("dbo.ef_EmailLog", "LinkedType", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_EmailLog", "LinkedType");
            DropColumn("dbo.ef_EmailLog", "LinkedItemId");
        }
    }
}
