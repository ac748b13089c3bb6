/*
 * Adds a link table that pairs aspnet_Users rows with ef_Organisation rows, and Down removes it
 * again. Its migration Id sorts after the one for AspNetTables, so Entity Framework applies it
 * once aspnet_Users exists.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LinkOrgsToUsers : DbMigration
    {
        public override void Up()
        {
            // The composite primary key lets each user and organisation pair appear only once, and
            // cascadeDelete removes a user's or organisation's link rows when that row is deleted.
            CreateTable(
                "dbo.aspnet_UsersOrganisation",
                t => new
                    {
                        aspnet_Users_UserId = t.Guid(nullable: false),
                        Organisation_Id = t.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.aspnet_Users_UserId, t.Organisation_Id })
                .ForeignKey("dbo.aspnet_Users", t => t.aspnet_Users_UserId, cascadeDelete: true)
                .ForeignKey("dbo.ef_Organisation", t => t.Organisation_Id, cascadeDelete: true)
                .Index(t => t.aspnet_Users_UserId)
                .Index(t => t.Organisation_Id);
            
        }
        
        /// <summary>
        /// The keys and indexes go before the table, the reverse of the order in which Up built
        /// them.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.aspnet_UsersOrganisation", "Organisation_Id", "dbo.ef_Organisation");
            DropForeignKey("dbo.aspnet_UsersOrganisation", "aspnet_Users_UserId", "dbo.aspnet_Users");
            DropIndex("dbo.aspnet_UsersOrganisation", new[] { "Organisation_Id" });
            DropIndex("dbo.aspnet_UsersOrganisation", new[] { "aspnet_Users_UserId" });
            DropTable("dbo.aspnet_UsersOrganisation");
        }
    }
}
