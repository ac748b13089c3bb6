/*
 * Creates the item bank's base schema: dbo.Item with its dbo.ItemType lookup, plus child tables
 * for attributes, frameworks, tags and versions that each reference an Item row through ItemId.
 * Down reverses this by dropping every foreign key, then every index, then every table.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Original : DbMigration
    {
        public override void Up()
        {
            // Attribute carries audit columns. The Added columns are required. The LastModified
            // and Deleted columns are nullable, so a row can exist with none of them set.
            CreateTable(
                "dbo.Attribute",
                c => new
                    {
                        Id = c.Short(nullable: false, identity: true),
                        Name = c.String(maxLength: 255, unicode: false),
                        Description = c.String(maxLength: 1000, unicode: false),
                        Status = c.Int(nullable: false),
                        AddedOn = c.DateTimeOffset(nullable: false, precision: 7),
                        AddedBy = c.Int(nullable: false),
                        AddedFromIP = c.Int(nullable: false),
                        LastModifiedOn = c.DateTimeOffset(precision: 7),
                        LastModifiedBy = c.Int(),
                        LastModifiedFromIP = c.Int(),
                        DeletedOn = c.DateTimeOffset(precision: 7),
                        DeletedBy = c.Int(),
                        DeletedFromIP = c.Int(),
                    })
                .PrimaryKey(t => t.Id);
            
            // The key (ItemId, AttributeId) allows at most one Data value per attribute per item.
            // Data is a varchar of up to 255 characters and is indexed, so rows can be looked up
            // by their value.
            CreateTable(
                "dbo.ItemAttribute",
                c => new
                    {
                        ItemId = c.Int(nullable: false),
                        AttributeId = c.Short(nullable: false),
                        Data = c.String(maxLength: 255, unicode: false),
                    })
                .PrimaryKey(t => new { t.ItemId, t.AttributeId })
                .ForeignKey("dbo.Attribute", t => t.AttributeId)
                .ForeignKey("dbo.Item", t => t.ItemId)
                .Index(t => t.ItemId)
                .Index(t => t.AttributeId)
                .Index(t => t.Data);
            
            // ItemTypeId is required, so every item must point to an existing dbo.ItemType row.
            // Name is indexed. Here the Added columns are nullable, unlike in dbo.Attribute.
            CreateTable(
                "dbo.Item",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ItemTypeId = c.Short(nullable: false),
                        Name = c.String(maxLength: 255, unicode: false),
                        Description = c.String(maxLength: 1000, unicode: false),
                        ImageUrl = c.String(maxLength: 2083, unicode: false),
                        AudioUrl = c.String(maxLength: 2083, unicode: false),
                        AddedOn = c.DateTimeOffset(precision: 7),
                        AddedBy = c.Int(),
                        AddedFromIP = c.Int(),
                        LastModifiedOn = c.DateTimeOffset(precision: 7),
                        LastModifiedBy = c.Int(),
                        LastModifiedFromIP = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ItemType", t => t.ItemTypeId)
                .Index(t => t.ItemTypeId)
                .Index(t => t.Name);
            
            // The three-column key allows one row per item, framework and competency, for example
            // one item linked to two competencies of the same framework. FrameworkId and
            // CompetencyId are Guids with no foreign key in this schema.
            CreateTable(
                "dbo.ItemFramework",
                c => new
                    {
                        ItemId = c.Int(nullable: false),
                        FrameworkId = c.Guid(nullable: false),
                        CompetencyId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.ItemId, t.FrameworkId, t.CompetencyId })
                .ForeignKey("dbo.Item", t => t.ItemId)
                .Index(t => t.ItemId);
            
            // Tag is part of the key and so cannot be null. An item can carry a given tag only
            // once, though the same tag can appear on many items.
            CreateTable(
                "dbo.ItemTag",
                c => new
                    {
                        ItemId = c.Int(nullable: false),
                        Tag = c.String(nullable: false, maxLength: 128, unicode: false),
                    })
                .PrimaryKey(t => new { t.ItemId, t.Tag })
                .ForeignKey("dbo.Item", t => t.ItemId)
                .Index(t => t.ItemId);
            
            // ItemType.Id is a Short identity, which matches the Short ItemTypeId column in
            // dbo.Item that references it.
            CreateTable(
                "dbo.ItemType",
                c => new
                    {
                        Id = c.Short(nullable: false, identity: true),
                        Name = c.String(maxLength: 255, unicode: false),
                        Description = c.String(maxLength: 1000, unicode: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Id is a Long without identity, so each insert must supply it, and only the (ItemId,
            // Id) pair has to be unique. Status is indexed.
            CreateTable(
                "dbo.ItemVersion",
                c => new
                    {
                        ItemId = c.Int(nullable: false),
                        Id = c.Long(nullable: false),
                        Version = c.Int(nullable: false),
                        Status = c.Int(nullable: false),
                        StatusDate = c.DateTimeOffset(nullable: false, precision: 7),
                        StatusBy = c.Int(nullable: false),
                        StatusFromIP = c.Int(nullable: false),
                        AtomId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.ItemId, t.Id })
                .ForeignKey("dbo.Item", t => t.ItemId)
                .Index(t => t.ItemId)
                .Index(t => t.Status);
            
        }
        
        public override void Down()
        {
            // All six foreign keys are dropped first so that no table is still referenced once the
            // drops begin; the indexes and tables can then be removed in any order.
            DropForeignKey("dbo.ItemAttribute", "ItemId", "dbo.Item");
            DropForeignKey("dbo.ItemVersion", "ItemId", "dbo.Item");
            DropForeignKey("dbo.Item", "ItemTypeId", "dbo.ItemType");
            DropForeignKey("dbo.ItemTag", "ItemId", "dbo.Item");
            DropForeignKey("dbo.ItemFramework", "ItemId", "dbo.Item");
            DropForeignKey("dbo.ItemAttribute", "AttributeId", "dbo.Attribute");
            DropIndex("dbo.ItemVersion", new[] { "Status" });
            DropIndex("dbo.ItemVersion", new[] { "ItemId" });
            DropIndex("dbo.ItemTag", new[] { "ItemId" });
            DropIndex("dbo.ItemFramework", new[] { "ItemId" });
            DropIndex("dbo.Item", new[] { "Name" });
            DropIndex("dbo.Item", new[] { "ItemTypeId" });
            DropIndex("dbo.ItemAttribute", new[] { "Data" });
            DropIndex("dbo.ItemAttribute", new[] { "AttributeId" });
            DropIndex("dbo.ItemAttribute", new[] { "ItemId" });
            // dbo.Item is dropped before dbo.ItemAttribute. This works only because the foreign
            // key between them was already removed above.
            DropTable("dbo.ItemVersion");
            DropTable("dbo.ItemType");
            DropTable("dbo.ItemTag");
            DropTable("dbo.ItemFramework");
            DropTable("dbo.Item");
            DropTable("dbo.ItemAttribute");
            DropTable("dbo.Attribute");
        }
    }
}
