/*
 * Adds a required Guid UserId column to ef_Tag and drops it on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UserIdtoTagsForIPM : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Tag", "UserId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            // Dropping the column discards every stored UserId value.
            DropColumn("dbo.ef_Tag", "UserId");
        }
    }
}
