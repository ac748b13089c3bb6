/*
 * Caps ItemTag.Tag at 50 characters on upgrade and lifts the cap on downgrade.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class IdentitySeedForVersion1 : DbMigration
    {
        public override void Up()
        {
            // The index is dropped before the alter and rebuilt after it, so the column is never
            // altered while indexed.
            DropIndex("dbo.ItemTag", new[] { "Tag" });
            // Any Tag value longer than 50 characters makes this alter fail.
            AlterColumn("dbo.ItemTag", "Tag", c => c.String(maxLength: 50));
            CreateIndex("dbo.ItemTag", "Tag");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ItemTag", new[] { "Tag" });
            AlterColumn("dbo.ItemTag", "Tag", c => c.String());
            CreateIndex("dbo.ItemTag", "Tag");
        }
    }
}
