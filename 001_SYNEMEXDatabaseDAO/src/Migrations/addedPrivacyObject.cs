/*
 * Entity Framework migration that adds a nullable Boolean BooleanValue column to
 * ef_ObjectMetaData, so rows that already exist hold null; Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addedPrivacyObject : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_ObjectMetaData", "BooleanValue", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_ObjectMetaData", "BooleanValue");
        }
    }
}
