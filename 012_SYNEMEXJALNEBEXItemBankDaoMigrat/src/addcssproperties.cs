/*
 * Adds nullable CSS class string columns: one to AttributeOverlayMapping and two to
 * ItemTypeOverlayMapping, for name and description.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addcssproperties : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.AttributeOverlayMapping", "CssClass", c => c.String());
            AddColumn("dbo.ItemTypeOverlayMapping", "NameCssClass", c => c.String());
            AddColumn("dbo.ItemTypeOverlayMapping", "DescriptionCssClass", c => c.String());
        }

        /// <summary>
        /// Drops the columns in the reverse order of Up, leaving the tables as they were before it.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.ItemTypeOverlayMapping", "DescriptionCssClass");
            DropColumn("dbo.ItemTypeOverlayMapping", "NameCssClass");
            DropColumn("dbo.AttributeOverlayMapping", "CssClass");
        }
    }
}
