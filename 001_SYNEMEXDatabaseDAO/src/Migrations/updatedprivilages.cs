/*
 * Moves the group and user links out of the privileges table into a separate join table, where
 * each row pairs a user and a group with one privilege; Down restores the old columns, indexes and
 * keys in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class updatedprivilages : DbMigration
    {
        public override void Up()
        {
            // The keys and indexes on GroupId and GroupUserId are removed first, because a column
            // cannot be dropped while a constraint or index still depends on it.
            DropForeignKey("dbo.ef_Privileges", "GroupId", "dbo.ef_Organisation");
            DropForeignKey("dbo.ef_Privileges", "GroupUserId", "dbo.aspnet_Users");
            DropIndex("dbo.ef_Privileges", new[] { "GroupUserId" });
            DropIndex("dbo.ef_Privileges", new[] { "GroupId" });
            // Every column of the new table that points elsewhere gets both a foreign key and its
            // own index.
            CreateTable(
                "dbo.ef_PrivilegeGroupUser",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        UserId = c.Guid(nullable: false),
                        GroupId = c.Guid(nullable: false),
                        PrivilageId = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(nullable: false),
                    
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_Organisation", t => t.GroupId)
                .ForeignKey("dbo.ef_Privileges", t => t.PrivilageId)
                .ForeignKey("dbo.aspnet_Users", t => t.UserId)
                .Index(t => t.UserId)
                .Index(t => t.GroupId)
                .Index(t => t.PrivilageId);
            
            // Dropping these columns discards their values; nothing here copies them into the new
            // table.
            DropColumn("dbo.ef_Privileges", "GroupUserId");
            DropColumn("dbo.ef_Privileges", "GroupId");
            DropColumn("dbo.ef_Privileges", "AssessmentId");
        }
        
        public override void Down()
        {
            // The columns return before the index and key calls below, which need them to exist;
            // they come back non-nullable and hold none of the join table's data.
            AddColumn("dbo.ef_Privileges", "AssessmentId", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_Privileges", "GroupId", c => c.Guid(nullable: false));
            AddColumn("dbo.ef_Privileges", "GroupUserId", c => c.Guid(nullable: false));
            // The join table's keys and indexes are removed before the table itself.
            DropForeignKey("dbo.ef_PrivilegeGroupUser", "UserId", "dbo.aspnet_Users");
            DropForeignKey("dbo.ef_PrivilegeGroupUser", "PrivilageId", "dbo.ef_Privileges");
            DropForeignKey("dbo.ef_PrivilegeGroupUser", "GroupId", "dbo.ef_Organisation");
            DropIndex("dbo.ef_PrivilegeGroupUser", new[] { "PrivilageId" });
            DropIndex("dbo.ef_PrivilegeGroupUser", new[] { "GroupId" });
            DropIndex("dbo.ef_PrivilegeGroupUser", new[] { "UserId" });
            DropTable("dbo.ef_PrivilegeGroupUser");
            CreateIndex("dbo.ef_Privileges", "GroupId");
            CreateIndex("dbo.ef_Privileges", "GroupUserId");
            // The last argument names the principal column: GroupUserId points at
            // aspnet_Users.UserId and GroupId at ef_Organisation.Id.
            AddForeignKey("dbo.ef_Privileges", "GroupUserId", "dbo.aspnet_Users", "UserId");
            AddForeignKey("dbo.ef_Privileges", "GroupId", "dbo.ef_Organisation", "Id");
        }
    }
}
