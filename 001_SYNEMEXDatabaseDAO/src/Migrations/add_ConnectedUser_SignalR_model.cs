/*
 * Creates the ef_ConnectedUser table, one row per connection with its user, conversation,
 * connection id and creation time; Down drops the table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_ConnectedUser_SignalR_model : DbMigration
    {
        public override void Up()
        {
            // Id has no identity: true, so the database generates no key and each insert must
            // supply one; UserId and ConversationId get no foreign keys.
            CreateTable(
                "dbo.ef_ConnectedUser",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        CreatedTime = c.DateTime(nullable: false),
                        ConnectionId = c.String(),
                        ConversationId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_ConnectedUser");
        }
    }
}
