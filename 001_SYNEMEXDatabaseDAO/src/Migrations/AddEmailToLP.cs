/*
 * Adds an optional ContactEmail column to ef_LoginProvider and makes LastIPAddress and
 * LastLoginTime of ef_LoginProviderUser nullable; Down undoes these steps in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddEmailToLP : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_LoginProvider", "ContactEmail", c => c.String());
            AlterColumn("dbo.ef_LoginProviderUser", "LastIPAddress", c => c.String(maxLength: 45));
            AlterColumn("dbo.ef_LoginProviderUser", "LastLoginTime", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Making these columns required again fails while any row still holds null in them.
            AlterColumn("dbo.ef_LoginProviderUser", "LastLoginTime", c => c.DateTime(nullable: false));
            AlterColumn("dbo.ef_LoginProviderUser", "LastIPAddress", c => c.String(nullable: false, maxLength: 45));
            DropColumn("dbo.ef_LoginProvider", "ContactEmail");
        }
    }
}
