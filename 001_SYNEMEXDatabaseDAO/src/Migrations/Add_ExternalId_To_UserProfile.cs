/*
 * Adds a string column ExternalId, with no length set, to the dbo.ef_UserProfile table, and drops
 * it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_ExternalId_To_UserProfile : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_UserProfile", "ExternalId", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping the column discards any values already stored in it.
            DropColumn("dbo.ef_UserProfile", "ExternalId");
        }
    }
}
