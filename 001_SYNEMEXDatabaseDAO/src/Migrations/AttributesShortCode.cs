/*
 * Adds a nullable text column ShortCode to dbo.ef_Attributes on upgrade, and on downgrade drops it
 * along with its data.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AttributesShortCode : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Attributes", "ShortCode", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Attributes", "ShortCode");
        }
    }
}
