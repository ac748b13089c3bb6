/*
 * Schema migration that creates a table of expiry timestamps, each row keyed by a
 * database-generated Guid with a required ExpiresOn; Down drops that table to undo it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CurrentExpiryMembership : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_mu_CurrentExpiry",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ExpiresOn = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Reverting deletes every stored expiry row along with the table.
            DropTable("dbo.ef_mu_CurrentExpiry");
        }
    }
}
