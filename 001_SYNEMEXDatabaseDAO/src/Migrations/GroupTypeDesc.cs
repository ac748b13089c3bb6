/*
 * Adds a nullable string column Description to dbo.ef_GroupType on upgrade; downgrade drops it
 * together with any stored values.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class GroupTypeDesc : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_GroupType", "Description", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_GroupType", "Description");
        }
    }
}
