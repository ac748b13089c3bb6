/*
 * Entity Framework migration that adds a table holding one integer status per user row, keyed by a
 * database-generated GUID and linked to the users table through UserId.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Create_AccountStatus : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_AccountStatus",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        UserId = c.Guid(nullable: false),
                        Status = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.UserId);
            
        }
        
        public override void Down()
        {
            // Down reverses Up in the opposite order: the foreign key is dropped first, then the
            // UserId index, then the table itself.
            DropForeignKey("dbo.ef_AccountStatus", "UserId", "dbo.aspnet_Users");
            DropIndex("dbo.ef_AccountStatus", new[] { "UserId" });
            DropTable("dbo.ef_AccountStatus");
        }
    }
}
