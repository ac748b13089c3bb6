/*
 * Entity Framework migration that adds a nullable string Message column with no length limit to
 * ef_EmailInviteResponse; Down drops it and its contents.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class msfEmailMessage : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_EmailInviteResponse", "Message", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_EmailInviteResponse", "Message");
        }
    }
}
