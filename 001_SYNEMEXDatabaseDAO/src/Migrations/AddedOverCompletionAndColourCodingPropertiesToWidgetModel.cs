/*
 * Schema migration that adds two required boolean flags to dbo.ef_Widget and drops them again, in
 * reverse order, on Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddedOverCompletionAndColourCodingPropertiesToWidgetModel : DbMigration
    {
        public override void Up()
        {
            // Both columns are non-nullable, so every existing widget row must get a value when
            // they are added.
            AddColumn("dbo.ef_Widget", "EncourageOverCompletion", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_Widget", "UseColourCoding", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Widget", "UseColourCoding");
            DropColumn("dbo.ef_Widget", "EncourageOverCompletion");
        }
    }
}
