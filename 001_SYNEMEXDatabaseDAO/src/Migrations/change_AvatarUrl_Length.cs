/*
 * Widens the AvatarUrl column of dbo.ef_UserProfile from 100 to 500 characters on upgrade, and
 * narrows it back to 100 on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class change_AvatarUrl_Length : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_UserProfile", "AvatarUrl", c => c.String(maxLength: 500));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ef_UserProfile", "AvatarUrl", c => c.String(maxLength: 100));
        }
    }
}
