/*
 * Adds a required Guid UserId column to ef_EmailRecipient; Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RequiredUserColumn : DbMigration
    {
        public override void Up()
        {
            // Rows already present need a value, since the column is non-nullable.
            AddColumn("dbo.ef_EmailRecipient", "UserId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_EmailRecipient", "UserId");
        }
    }
}
