/*
 * Migration that makes ef_Privileges.GroupUserId required and removes the SystemDefault, DeletedOn
 * and DeletedBy columns; Down re-adds those columns and makes GroupUserId nullable again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PrivilagesUpdate : DbMigration
    {
        public override void Up()
        {
            // The index is dropped before the column is altered and re-created after it, because a
            // column that an index covers can't be altered in place.
            DropIndex("dbo.ef_Privileges", new[] { "GroupUserId" });
            // Existing rows with a null GroupUserId must be filled first, or this alteration
            // fails.
            AlterColumn("dbo.ef_Privileges", "GroupUserId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_Privileges", "GroupUserId");
            DropColumn("dbo.ef_Privileges", "SystemDefault");
            DropColumn("dbo.ef_Privileges", "DeletedOn");
            DropColumn("dbo.ef_Privileges", "DeletedBy");
        }
        
        public override void Down()
        {
            // The re-added columns come back without their former values.
            AddColumn("dbo.ef_Privileges", "DeletedBy", c => c.Guid());
            AddColumn("dbo.ef_Privileges", "DeletedOn", c => c.DateTime());
            AddColumn("dbo.ef_Privileges", "SystemDefault", c => c.Boolean(nullable: false));
            DropIndex("dbo.ef_Privileges", new[] { "GroupUserId" });
            AlterColumn("dbo.ef_Privileges", "GroupUserId", c => c.Guid());
            CreateIndex("dbo.ef_Privileges", "GroupUserId");
        }
    }
}
