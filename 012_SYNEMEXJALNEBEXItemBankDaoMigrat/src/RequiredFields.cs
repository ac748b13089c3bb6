/*
 * Makes three string columns non-nullable and keeps their maximum lengths. Down makes them
 * nullable again with the same lengths.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class RequiredFields : DbMigration
    {
        public override void Up()
        {
            // Any existing row with a null in one of these columns makes its alter fail, so such
            // rows must be filled in before Up runs.
            AlterColumn("dbo.AttributeOption", "Option", c => c.String(nullable: false, maxLength: 70));
            AlterColumn("dbo.Attribute", "Name", c => c.String(nullable: false, maxLength: 255));
            AlterColumn("dbo.Item", "Name", c => c.String(nullable: false, maxLength: 255));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Item", "Name", c => c.String(maxLength: 255));
            AlterColumn("dbo.Attribute", "Name", c => c.String(maxLength: 255));
            AlterColumn("dbo.AttributeOption", "Option", c => c.String(maxLength: 70));
        }
    }
}
