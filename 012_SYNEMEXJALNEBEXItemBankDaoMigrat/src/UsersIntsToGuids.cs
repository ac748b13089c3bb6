/*
 * Switches the user and organisation reference columns on Item and ItemVersion from int to GUID by
 * dropping and re-adding them rather than converting their values.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UsersIntsToGuids : DbMigration
    {
        public override void Up()
        {
            // Values in the old int columns are discarded here, not converted to GUIDs.
            DropColumn("dbo.Item", "UpdatorId");
            DropColumn("dbo.Item", "UpdatorOrgId");
            DropColumn("dbo.Item", "DeletorId");
            DropColumn("dbo.Item", "DeletorOrgId");
            DropColumn("dbo.ItemVersion", "CreatorId");
            DropColumn("dbo.ItemVersion", "CreatorOrgId");
            // Item's four GUID columns are nullable, so existing Item rows simply hold null in
            // them.
            AddColumn("dbo.Item", "UpdatorId", c => c.Guid());
            AddColumn("dbo.Item", "UpdatorOrgId", c => c.Guid());
            AddColumn("dbo.Item", "DeletorId", c => c.Guid());
            AddColumn("dbo.Item", "DeletorOrgId", c => c.Guid());
            // Guid.NewGuid() runs once while the migration is built, so every existing ItemVersion
            // row gets the same default GUID, and CreatorOrgId gets its own single value the same
            // way; a default is needed because these columns are non-nullable on a table that may
            // already hold rows.
            AddColumn("dbo.ItemVersion", "CreatorId", c => c.Guid(nullable: false, identity: false, defaultValue: Guid.NewGuid()));
            AddColumn("dbo.ItemVersion", "CreatorOrgId", c => c.Guid(nullable: false, defaultValue: Guid.NewGuid()));
        }
        
        public override void Down()
        {
            // Down drops the current GUID columns and re-adds them as int, so existing user references are lost.
            DropColumn("dbo.ItemVersion", "CreatorOrgId");
            DropColumn("dbo.ItemVersion", "CreatorId");
            DropColumn("dbo.Item", "DeletorOrgId");
            DropColumn("dbo.Item", "DeletorId");
            DropColumn("dbo.Item", "UpdatorOrgId");
            DropColumn("dbo.Item", "UpdatorId");
            AddColumn("dbo.ItemVersion", "CreatorOrgId", c => c.Int(nullable: false, identity: false));
            AddColumn("dbo.ItemVersion", "CreatorId", c => c.Int(nullable: false, identity: false));
            AddColumn("dbo.Item", "DeletorOrgId", c => c.Int());
            AddColumn("dbo.Item", "DeletorId", c => c.Int());
            AddColumn("dbo.Item", "UpdatorOrgId", c => c.Int());
            AddColumn("dbo.Item", "UpdatorId", c => c.Int());
        }
    }
}
