/*
 * Adds a nullable Options text column of at most 300 characters to dbo.Attribute, and drops it
 * again on rollback.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddAttributeOptions : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Attribute", "Options", c => c.String(maxLength: 300));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Attribute", "Options");
        }
    }
}
