/*
 * Removes the 500-character limit on ef_InteractionOption.OptionText. Down restores the limit.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class bigger_option_text_for_dashboard : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_InteractionOption", "OptionText", c => c.String());
        }
        
        public override void Down()
        {
            // Restoring the limit needs every existing OptionText value to fit within 500
            // characters.
            AlterColumn("dbo.ef_InteractionOption", "OptionText", c => c.String(maxLength: 500));
        }
    }
}
