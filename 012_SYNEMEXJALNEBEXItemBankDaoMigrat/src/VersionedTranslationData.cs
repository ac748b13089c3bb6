/*
 * Creates a dbo.ItemTranslationData table whose rows point back to a dbo.ItemTranslation row, adds
 * required Revised audit columns and a Revision index to dbo.ItemTranslation, and drops its
 * ItemTranslationDataId column; Down reverses these steps.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class VersionedTranslationData : DbMigration
    {
        public override void Up()
        {
            // The key combines Id and Version. The foreign key on (ItemId, LanguageId) matches
            // ItemTranslation's composite primary key, so each data row must belong to an existing
            // item and language pair. ItemText is required binary data.
            CreateTable(
                "dbo.ItemTranslationData",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ItemId = c.Int(nullable: false),
                        LanguageId = c.Int(nullable: false),
                        Version = c.Int(nullable: false),
                        ItemText = c.Binary(nullable: false),
                        IsAmbigious = c.Boolean(nullable: false),
                        AtomId = c.Guid(nullable: false),
                        SourceId = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.Id, t.Version })
                .ForeignKey("dbo.ItemTranslation", t => new { t.ItemId, t.LanguageId })
                .Index(t => new { t.ItemId, t.LanguageId });
            
            // These columns are not nullable, so any ItemTranslation rows already present must
            // receive values when the columns are added.
            AddColumn("dbo.ItemTranslation", "RevisedOn", c => c.DateTimeOffset(nullable: false, precision: 7));
            AddColumn("dbo.ItemTranslation", "RevisedBy", c => c.Int(nullable: false));
            AddColumn("dbo.ItemTranslation", "RevisedFromIP", c => c.Int(nullable: false));
            CreateIndex("dbo.ItemTranslation", "Revision");
            DropColumn("dbo.ItemTranslation", "ItemTranslationDataId");
        }
        
        public override void Down()
        {
            // The column that Up dropped is added back as an identity, so SQL Server fills it in
            // for existing rows. The foreign key is then removed so that dbo.ItemTranslationData
            // can be dropped last.
            AddColumn("dbo.ItemTranslation", "ItemTranslationDataId", c => c.Int(nullable: false, identity: true));
            DropForeignKey("dbo.ItemTranslationData", new[] { "ItemId", "LanguageId" }, "dbo.ItemTranslation");
            DropIndex("dbo.ItemTranslationData", new[] { "ItemId", "LanguageId" });
            DropIndex("dbo.ItemTranslation", new[] { "Revision" });
            DropColumn("dbo.ItemTranslation", "RevisedFromIP");
            DropColumn("dbo.ItemTranslation", "RevisedBy");
            DropColumn("dbo.ItemTranslation", "RevisedOn");
            DropTable("dbo.ItemTranslationData");
        }
    }
}
