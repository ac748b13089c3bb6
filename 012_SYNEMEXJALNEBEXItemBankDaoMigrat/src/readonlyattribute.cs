/*
 * Adds a required ReadOnly flag to the Attribute table, defaulting to false so existing rows get a
 * value; Down drops it.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class readonlyattribute : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Attribute", "ReadOnly", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Attribute", "ReadOnly");
        }
    }
}
