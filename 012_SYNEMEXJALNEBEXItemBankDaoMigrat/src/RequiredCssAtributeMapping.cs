/*
 * Makes AttributeOverlayMapping.CssClass non-nullable; Down makes it nullable again.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RequiredCssAtributeMapping : DbMigration
    {
        public override void Up()
        {
            // Rows with a null CssClass must be filled first, or the database rejects this change.
            AlterColumn("dbo.AttributeOverlayMapping", "CssClass", c => c.String(nullable: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.AttributeOverlayMapping", "CssClass", c => c.String());
        }
    }
}
