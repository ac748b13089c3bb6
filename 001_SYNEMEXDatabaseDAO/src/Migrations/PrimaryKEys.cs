/*
 * Swaps the composite key on ef_ActivityUser for a key on Id and makes ActivityId nullable, and
 * Down reverses both changes.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PrimaryKEys : DbMigration
    {
        public override void Up()
        {
            // The index and key covering ActivityId are removed before the column is altered, and
            // the index is recreated afterwards.
            DropIndex("dbo.ef_ActivityUser", new[] { "ActivityId" });
            DropPrimaryKey("dbo.ef_ActivityUser");
            AlterColumn("dbo.ef_ActivityUser", "ActivityId", c => c.Guid());
            AddPrimaryKey("dbo.ef_ActivityUser", "Id");
            CreateIndex("dbo.ef_ActivityUser", "ActivityId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_ActivityUser", new[] { "ActivityId" });
            DropPrimaryKey("dbo.ef_ActivityUser");
            // Making ActivityId non-nullable again fails if any row holds a null ActivityId.
            AlterColumn("dbo.ef_ActivityUser", "ActivityId", c => c.Guid(nullable: false));
            AddPrimaryKey("dbo.ef_ActivityUser", new[] { "ActivityId", "UserId" });
            CreateIndex("dbo.ef_ActivityUser", "ActivityId");
        }
    }
}
