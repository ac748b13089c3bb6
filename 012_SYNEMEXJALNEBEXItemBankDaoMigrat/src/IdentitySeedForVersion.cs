/*
 * Moves the Id keys of ItemTag and ItemVersion to 64-bit identity columns and reshapes the audit
 * columns on Item and Attribute, and Down reverses part of this. Each key change follows one
 * order: drop the primary key, alter the Id column, then add the key back. Up also drops
 * Attribute's creator, updater and deleter columns and recreates them as Guid columns, and it adds
 * creator columns to Item.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class IdentitySeedForVersion : DbMigration
    {
        public override void Up()
        {
            // SQL Server cannot alter a column that belongs to a primary key, so both keys are
            // dropped here and added back after the Id columns change below.
            DropPrimaryKey("dbo.ItemTag");
            DropPrimaryKey("dbo.ItemVersion");
            // A non-nullable column added to a table with rows needs a default. DateTimeOffset.Now
            // is evaluated once when Up runs, so every existing row gets that same timestamp.
            AddColumn("dbo.Item", "CreatedDate", c => c.DateTimeOffset(nullable: false, precision: 7, defaultValue: DateTimeOffset.Now));
            AddColumn("dbo.Item", "CreatorId", c => c.Guid(nullable: false));
            AddColumn("dbo.Item", "CreatorOrgId", c => c.Guid(nullable: false));
            // Dropping and re-adding these columns, rather than altering them, discards their old
            // values. Down restores them as int columns, and an int column cannot be altered
            // straight to a Guid.
            DropColumn("dbo.Attribute", "CreatorId");
            DropColumn("dbo.Attribute", "CreatorOrgId");
            DropColumn("dbo.Attribute", "UpdatorId");
            DropColumn("dbo.Attribute", "UpdatorOrgId");
            DropColumn("dbo.Attribute", "DeletorId");
            DropColumn("dbo.Attribute", "DeletorOrgId");
            DropColumn("dbo.Item", "UpdatorId");
            DropColumn("dbo.Item", "UpdatorOrgId");
            // Guid.NewGuid() runs once per call, so all existing rows share one Guid in each
            // column, and each column gets a different Guid.
            AddColumn("dbo.Attribute", "CreatorId", c => c.Guid(nullable: false, defaultValue: Guid.NewGuid()));
            AddColumn("dbo.Attribute", "CreatorOrgId", c => c.Guid(nullable: false, defaultValue: Guid.NewGuid()));
            AddColumn("dbo.Attribute", "UpdatorId", c => c.Guid(nullable: false, defaultValue: Guid.NewGuid()));
            AddColumn("dbo.Attribute", "UpdatorOrgId", c => c.Guid(nullable: false, defaultValue: Guid.NewGuid()));
            // The deletor columns stay nullable, so existing rows need no value for them.
            AddColumn("dbo.Attribute", "DeletorId", c => c.Guid());
            AddColumn("dbo.Attribute", "DeletorOrgId", c => c.Guid());
            AlterColumn("dbo.Attribute", "UpdatedDate", c => c.DateTimeOffset(nullable: false, precision: 7, defaultValue: DateTimeOffset.Now));
            AlterColumn("dbo.Item", "UpdatedDate", c => c.DateTimeOffset(nullable: false, precision: 7, defaultValue: DateTimeOffset.Now));
            AddColumn("dbo.Item", "UpdatorId", c => c.Guid(nullable: false, defaultValue: Guid.NewGuid()));
            AddColumn("dbo.Item", "UpdatorOrgId", c => c.Guid(nullable: false, defaultValue: Guid.NewGuid()));
            AlterColumn("dbo.ItemTag", "Id", c => c.Long(nullable: false, identity: true));
            AddPrimaryKey("dbo.ItemTag", "Id");
            // Tag must be capped at 50 characters before it can be indexed, because SQL Server
            // cannot index an nvarchar(max) column.
            AlterColumn("dbo.ItemTag", "Tag", c => c.String(maxLength: 50));
            CreateIndex("dbo.ItemTag", "Tag");
            AlterColumn("dbo.ItemVersion", "Id", c => c.Long(nullable: false, identity: true));
            AddPrimaryKey("dbo.ItemVersion", "Id");
            CreateIndex("dbo.ItemVersion", "Id");
        }
        
        public override void Down()
        {
            // The index is dropped before the key, and the Id column goes back to int before the
            // key is added again at the end.
            DropIndex("dbo.ItemTag", new[] { "Tag" });
            DropPrimaryKey("dbo.ItemTag");
            AlterColumn("dbo.ItemTag", "Id", c => c.Int(nullable: false, identity: true));
            // Item's updater columns are not dropped here; they go back to nullable Guid columns.
            AlterColumn("dbo.Item", "UpdatorOrgId", c => c.Guid());
            AlterColumn("dbo.Item", "UpdatorId", c => c.Guid());
            AlterColumn("dbo.Item", "UpdatedDate", c => c.DateTimeOffset(precision: 7));
            DropColumn("dbo.Attribute", "UpdatorOrgId");
            AddColumn("dbo.Attribute", "UpdatorOrgId", c => c.Int());
            DropColumn("dbo.Attribute", "UpdatorId");
            AddColumn("dbo.Attribute", "UpdatorId", c => c.Int());
            AlterColumn("dbo.Attribute", "UpdatedDate", c => c.DateTimeOffset(precision: 7));
            DropColumn("dbo.Attribute", "CreatorOrgId");
            AddColumn("dbo.Attribute", "CreatorOrgId", c => c.Int(nullable: false));
            DropColumn("dbo.Attribute", "CreatorId");
            AddColumn("dbo.Attribute", "CreatorId", c => c.Int(nullable: false));
            DropColumn("dbo.Item", "CreatorOrgId");
            DropColumn("dbo.Item", "CreatorId");
            DropColumn("dbo.Item", "CreatedDate");
            AddPrimaryKey("dbo.ItemTag", "Id");
        }
    }
}
