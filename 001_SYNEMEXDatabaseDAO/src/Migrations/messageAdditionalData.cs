/*
 * Adds subject and recipient text columns to the message table and drops them again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class messageAdditionalData : DbMigration
    {
        public override void Up()
        {
            // Both columns are nullable with no length limit, so existing messages need no values.
            AddColumn("dbo.ef_Message", "MessageSubject", c => c.String());
            AddColumn("dbo.ef_Message", "Recipient", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Message", "Recipient");
            DropColumn("dbo.ef_Message", "MessageSubject");
        }
    }
}
