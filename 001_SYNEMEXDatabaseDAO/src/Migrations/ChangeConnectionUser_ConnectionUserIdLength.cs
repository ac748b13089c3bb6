/*
 * Entity Framework migration that limits ef_ConnectionUser.ConnectionUserId to 256 characters, and
 * on rollback turns it back into an unbounded string column.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class ChangeConnectionUser_ConnectionUserIdLength : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_ConnectionUser", "ConnectionUserId", c => c.String(maxLength: 256));
        }
        
        public override void Down()
        {
            // Leaving out maxLength brings back the unlimited string type.
            AlterColumn("dbo.ef_ConnectionUser", "ConnectionUserId", c => c.String());
        }
    }
}
