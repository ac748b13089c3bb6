/*
 * Creates the ef_EmailInviteResponse table on upgrade and drops it on downgrade, so Up and Down
 * undo each other.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class EmailInviteResponse : DbMigration
    {
        public override void Up()
        {
            // Id, OriginId and Status are required, and the database generates Id when an insert
            // leaves it out; Comment, ReceivedAt and UserId accept NULL.
            CreateTable(
                "dbo.ef_EmailInviteResponse",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OriginId = c.Guid(nullable: false),
                        Status = c.Int(nullable: false),
                        Comment = c.String(),
                        ReceivedAt = c.DateTime(),
                        UserId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table also discards every row stored in it.
            DropTable("dbo.ef_EmailInviteResponse");
        }
    }
}
