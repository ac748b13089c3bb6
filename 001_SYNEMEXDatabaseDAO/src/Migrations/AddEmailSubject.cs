/*
 * Adds two string columns, Subject and FromAddress, to ef_TriggeredEmail in Up; Down drops them in
 * the reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddEmailSubject : DbMigration
    {
        public override void Up()
        {
            // c.String() with no options gives a nullable column of unlimited length, so existing
            // rows get null.
            AddColumn("dbo.ef_TriggeredEmail", "Subject", c => c.String());
            AddColumn("dbo.ef_TriggeredEmail", "FromAddress", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_TriggeredEmail", "FromAddress");
            DropColumn("dbo.ef_TriggeredEmail", "Subject");
        }
    }
}
