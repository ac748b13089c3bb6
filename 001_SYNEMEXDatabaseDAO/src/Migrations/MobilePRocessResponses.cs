/*
 * Creates, and on rollback drops, a table that records a pair of message identifiers with creation
 * and update times under a database-generated Guid key.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class MobilePRocessResponses : DbMigration
    {
        public override void Up()
        {
            // Both identifier columns are nullable fixed-length non-Unicode strings, while both
            // timestamps are required, so every insert must set them.
            CreateTable(
                "dbo.ef_ResponseProcessed",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        RavenMessageId = c.String(fixedLength: true, unicode: false),
                        ConnectMessageId = c.String(fixedLength: true, unicode: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_ResponseProcessed");
        }
    }
}
