/*
 * Adds a nullable string ItemType column to dbo.InBoxAudits, so existing rows get null; Down drops
 * the column along with its values.
 */
namespace SYNEMEX.JALNEBEX.MobileServices.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InBoxAuditsColumnItemType : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.InBoxAudits", "ItemType", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.InBoxAudits", "ItemType");
        }
    }
}
