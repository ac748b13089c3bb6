/*
 * Creates the ef_UserAccountDeletionAudit table, which records a deleted user's name, email and
 * organisation, and removes it again. Up builds the table with foreign keys to ef_Organisation and
 * aspnet_Users and an index on each key column. Down undoes those steps in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UserAccountDeletionAuditingTableCreation : DbMigration
    {
        public override void Up()
        {
            // The primary key is UserId, not Id, so the table holds at most one row per UserId.
            // User_UserId is the only nullable Guid, so an audit row may point at no aspnet_Users
            // row.
            CreateTable(
                "dbo.ef_UserAccountDeletionAudit",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        DeletionDate = c.DateTime(nullable: false),
                        UserName = c.String(),
                        Email = c.String(),
                        FullName = c.String(),
                        OrgId = c.Guid(nullable: false),
                        User_UserId = c.Guid(),
                    })
                .PrimaryKey(t => t.UserId)
                .ForeignKey("dbo.ef_Organisation", t => t.OrgId)
                .ForeignKey("dbo.aspnet_Users", t => t.User_UserId)
                .Index(t => t.OrgId)
                .Index(t => t.User_UserId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ef_UserAccountDeletionAudit", "User_UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_UserAccountDeletionAudit", "OrgId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_UserAccountDeletionAudit", new[] { "User_UserId" });
            DropIndex("dbo.ef_UserAccountDeletionAudit", new[] { "OrgId" });
            DropTable("dbo.ef_UserAccountDeletionAudit");
        }
    }
}
