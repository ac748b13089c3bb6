/*
 * Migration that moves the ef_ResponseDeletion primary key from the Guid Id column to ResponseId;
 * Down moves it back.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class changePrimaryKey : DbMigration
    {
        public override void Up()
        {
            // The old key must be dropped before ResponseId can become the key and Id can be
            // removed.
            DropPrimaryKey("dbo.ef_ResponseDeletion");
            AlterColumn("dbo.ef_ResponseDeletion", "ResponseId", c => c.Int(nullable: false, identity: true));
            AddPrimaryKey("dbo.ef_ResponseDeletion", "ResponseId");
            DropColumn("dbo.ef_ResponseDeletion", "Id");
        }
        
        public override void Down()
        {
            // Id must exist again before the key can be put back on it.
            AddColumn("dbo.ef_ResponseDeletion", "Id", c => c.Guid(nullable: false, identity: true));
            DropPrimaryKey("dbo.ef_ResponseDeletion");
            AlterColumn("dbo.ef_ResponseDeletion", "ResponseId", c => c.Int(nullable: false));
            AddPrimaryKey("dbo.ef_ResponseDeletion", "Id");
        }
    }
}
