/*
 * Adds a nullable string column Reference to dbo.ef_Organisation on upgrade; downgrade drops the
 * column and any values in it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Orgreference : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_Organisation", "Reference", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Organisation", "Reference");
        }
    }
}
