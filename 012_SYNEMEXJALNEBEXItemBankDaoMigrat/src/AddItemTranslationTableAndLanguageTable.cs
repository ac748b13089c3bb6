/*
 * Creates dbo.ItemTranslation, keyed by item and language, and the dbo.Language table it refers
 * to; Down undoes both by removing the foreign keys and indexes before the tables.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddItemTranslationTableAndLanguageTable : DbMigration
    {
        public override void Up()
        {
            // The composite key allows one translation row per item and language pair, for example
            // item 7 in language 2. ItemTranslationDataId is an identity column but is not part of
            // the key.
            CreateTable(
                "dbo.ItemTranslation",
                c => new
                    {
                        ItemId = c.Int(nullable: false),
                        LanguageId = c.Int(nullable: false),
                        ItemTranslationDataId = c.Int(nullable: false, identity: true),
                        Revision = c.Int(nullable: false),
                        Status = c.Int(nullable: false),
                        StatusDate = c.DateTimeOffset(nullable: false, precision: 7),
                        StatusBy = c.Int(nullable: false),
                        StatusFromIP = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.ItemId, t.LanguageId })
                .ForeignKey("dbo.Language", t => t.LanguageId)
                .ForeignKey("dbo.Item", t => t.ItemId)
                .Index(t => t.ItemId)
                .Index(t => t.LanguageId)
                .Index(t => t.Status);
            
            // Language.Id is an Int identity, which matches the Int LanguageId column that
            // references it.
            CreateTable(
                "dbo.Language",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Both foreign keys go first because a table that is still referenced cannot be
            // dropped. Once they are gone, dbo.Language can be dropped before dbo.ItemTranslation.
            DropForeignKey("dbo.ItemTranslation", "ItemId", "dbo.Item");
            DropForeignKey("dbo.ItemTranslation", "LanguageId", "dbo.Language");
            DropIndex("dbo.ItemTranslation", new[] { "Status" });
            DropIndex("dbo.ItemTranslation", new[] { "LanguageId" });
            DropIndex("dbo.ItemTranslation", new[] { "ItemId" });
            DropTable("dbo.Language");
            DropTable("dbo.ItemTranslation");
        }
    }
}
