/*
 * Replaces the single Options column on dbo.Attribute with a dbo.AttributeOption table that holds
 * one option value per row, linked to its attribute. Down adds the column back and drops the
 * table.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RefactorAttributeOptions : DbMigration
    {
        public override void Up()
        {
            // Deleting an attribute cascades to its option rows, and AttributeId is indexed for
            // the foreign key.
            CreateTable(
                "dbo.AttributeOption",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        AttributeId = c.Short(nullable: false),
                        Value = c.String(maxLength: 70),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Attribute", t => t.AttributeId, cascadeDelete: true)
                .Index(t => t.AttributeId);
            
            DropColumn("dbo.Attribute", "Options");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Attribute", "Options", c => c.String(maxLength: 300));
            // The foreign key and the index are dropped before the table they belong to.
            DropForeignKey("dbo.AttributeOption", "AttributeId", "dbo.Attribute");
            DropIndex("dbo.AttributeOption", new[] { "AttributeId" });
            DropTable("dbo.AttributeOption");
        }
    }
}
