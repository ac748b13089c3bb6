/*
 * Turns the optional User_UserId link of the deletion audit table into a required DeletedBy
 * column, and back again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class relationshipRequiredForDeletedBy : DbMigration
    {
        public override void Up()
        {
            // The index on User_UserId is dropped first so the column can be renamed and altered.
            // The old DeletedBy column is dropped so its name is free for the rename.
            DropIndex("dbo.ef_UserAccountDeletionAudit", new[] { "User_UserId" });
            DropColumn("dbo.ef_UserAccountDeletionAudit", "DeletedBy");
            RenameColumn(table: "dbo.ef_UserAccountDeletionAudit", name: "User_UserId", newName: "DeletedBy");
            // This step needs every existing row to already have a value in the column, or making
            // it non-nullable fails.
            AlterColumn("dbo.ef_UserAccountDeletionAudit", "DeletedBy", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_UserAccountDeletionAudit", "DeletedBy");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_UserAccountDeletionAudit", new[] { "DeletedBy" });
            AlterColumn("dbo.ef_UserAccountDeletionAudit", "DeletedBy", c => c.Guid());
            RenameColumn(table: "dbo.ef_UserAccountDeletionAudit", name: "DeletedBy", newName: "User_UserId");
            AddColumn("dbo.ef_UserAccountDeletionAudit", "DeletedBy", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_UserAccountDeletionAudit", "User_UserId");
        }
    }
}
